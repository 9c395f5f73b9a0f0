// Stand-in for the Android host: android.util (attribute sets, size units).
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
}
