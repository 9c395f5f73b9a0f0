// Stand-in for the Android host: android.graphics.drawable (kept, never drawn).
using Android.Graphics;

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        protected Drawable()
        {
        }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        internal Color Color { get; }
    }

    public class GradientDrawable : Drawable
    {
        internal Color _color;
        internal float _cornerRadius;
        internal ShapeType _shape;
        internal int _strokeWidth;
        internal Color _strokeColor;

        public GradientDrawable()
        {
        }

        public void SetColor(Color argb)
        {
            _color = argb;
        }

        public void SetCornerRadius(float radius)
        {
            _cornerRadius = radius;
        }

        public void SetShape(ShapeType shape)
        {
            _shape = shape;
        }

        public void SetStroke(int width, Color color)
        {
            _strokeWidth = width;
            _strokeColor = color;
        }
    }

    /// <summary>
    /// Shows its first layer; StartTransition moves to the second, ReverseTransition back.
    /// </summary>
    public class TransitionDrawable : Drawable
    {
        readonly Drawable[] _layers;

        public TransitionDrawable(Drawable[] layers)
        {
            _layers = layers;
        }

        internal int ShownLayer { get; private set; }

        /// <summary>
        /// The duration is ignored: the second layer is shown at once, while Android fades to it
        /// over durationMillis.
        /// </summary>
        public void StartTransition(int durationMillis)
        {
            ShownLayer = 1;
        }

        public void ReverseTransition(int duration)
        {
            ShownLayer = ShownLayer == 0 ? 1 : 0;
        }
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3
    }
}
