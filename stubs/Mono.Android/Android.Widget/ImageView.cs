// Stand-in for the Android host: android.widget ImageView, ImageButton, ProgressBar.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Keeps the bitmap it shows (its drawable name is what the device prints).
    /// </summary>
    public class ImageView : View
    {
        internal Android.Graphics.Bitmap _bitmap;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetImageBitmap(Android.Graphics.Bitmap bm)
        {
            _bitmap = bm;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
