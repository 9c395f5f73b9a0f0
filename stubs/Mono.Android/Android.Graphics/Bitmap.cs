// Stand-in for the Android host: android.graphics Bitmap and BitmapFactory.
using Android.Runtime;

namespace Android.Graphics
{
    /// <summary>
    /// A bitmap has a size and, when decoded from the app's drawables, the name of its resource;
    /// it holds no pixels (nothing is rendered here).
    /// </summary>
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height, string resourceName)
        {
            Width = width;
            Height = height;
            ResourceName = resourceName;
        }

        internal int Width { get; }

        internal int Height { get; }

        internal string ResourceName { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(width, height, null);
        }

        public sealed class Config : Java.Lang.Object
        {
            static readonly Config _argb8888 = new Config();

            Config()
            {
            }

            public static Config Argb8888
            {
                get { return _argb8888; }
            }
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        BitmapFactory()
        {
        }

        /// <summary>
        /// Resources/drawable/NAME.png of the app (size from its PNG header); null when the id is
        /// not a drawable or the file is missing, as on Android.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            string name = AndroidHost.Res.NameOf("Drawable", id);
            return name == null ? null : AndroidHost.Res.DecodeDrawable(name);
        }
    }
}
