// Stand-in for the Android host: android.text.style spans (kept on the text, never drawn).
namespace Android.Text.Style
{
    public class CharacterStyle : Java.Lang.Object
    {
        protected CharacterStyle()
        {
        }

        public virtual void UpdateDrawState(Android.Text.TextPaint tp)
        {
        }
    }

    public class AbsoluteSizeSpan : CharacterStyle
    {
        /// <summary>
        /// The dip flag is dropped here, while Android reads the size as density-independent pixels
        /// when it is true.
        /// </summary>
        public AbsoluteSizeSpan(int size, bool dip)
        {
            Size = size;
        }

        internal int Size { get; }
    }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
        }
    }

    public class BackgroundColorSpan : CharacterStyle
    {
        public BackgroundColorSpan(Android.Graphics.Color color)
        {
        }
    }

    public class TypefaceSpan : CharacterStyle
    {
        public TypefaceSpan(string family)
        {
        }

        public override void UpdateDrawState(Android.Text.TextPaint ds)
        {
        }

        public virtual void UpdateMeasureState(Android.Text.TextPaint paint)
        {
        }
    }
}
