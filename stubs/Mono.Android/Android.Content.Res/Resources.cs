// Stand-in for the Android host: android.content.res (Resources, AssetManager, ColorStateList).
using System.IO;
using Android.Runtime;

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources: strings from Resources/values/strings.xml, ids resolved through the
    /// app's Resource class.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        readonly AssetManager _assets = new AssetManager();
        readonly Android.Util.DisplayMetrics _displayMetrics = new Android.Util.DisplayMetrics();

        internal Resources()
        {
        }

        public AssetManager Assets
        {
            get { return _assets; }
        }

        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get { return _displayMetrics; }
        }

        internal string GetString(int resId)
        {
            return AndroidHost.Res.GetString(resId);
        }
    }

    /// <summary>
    /// Files under Assets/ next to the app assembly; a missing asset throws.
    /// </summary>
    public class AssetManager : Java.Lang.Object
    {
        internal AssetManager()
        {
        }

        public Stream Open(string fileName)
        {
            return File.OpenRead(AndroidHost.Res.AssetPath(fileName));
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
            States = states;
            Colors = colors;
        }

        internal int[][] States { get; }

        internal int[] Colors { get; }
    }
}
