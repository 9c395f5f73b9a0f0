// Stand-in for the Android host: android.util (attribute sets, size units, display metrics).
namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5
    }

    /// <summary>
    /// The screen of the device: 1080 x 1920 px at density 1 (one dp and one sp are one pixel
    /// here, as TextView.TextSize counts them).
    /// </summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        internal DisplayMetrics()
        {
        }

        public float Density
        {
            get { return 1f; }
        }

        public int WidthPixels
        {
            get { return Android.Runtime.AndroidHost.ScreenWidth; }
        }
    }
}
