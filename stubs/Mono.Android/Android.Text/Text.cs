// Stand-in for the Android host: android.text (spannable text, text change events).
using System;
using System.Collections.Generic;
using System.Text;

namespace Android.Text
{
    /// <summary>
    /// Text with spans; the device shows its plain text.
    /// </summary>
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string _text;
        internal readonly List<Java.Lang.Object> _spans = new List<Java.Lang.Object>();

        public SpannableString(string source)
        {
            _text = source ?? string.Empty;
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > _text.Length || start > end)
            {
                throw new IndexOutOfRangeException("setSpan (" + start + " ... " + end + ") ends beyond length " + _text.Length);
            }

            _spans.Add(what);
        }

        public override string ToString()
        {
            return _text;
        }
    }

    public class TextUtils : Java.Lang.Object
    {
        TextUtils()
        {
        }

        public static Java.Lang.ICharSequence ConcatFormatted(params Java.Lang.ICharSequence[] text)
        {
            StringBuilder builder = new StringBuilder();
            foreach (Java.Lang.ICharSequence part in text)
            {
                builder.Append(part?.ToString());
            }

            return new SpannableString(builder.ToString());
        }
    }

    public class TextPaint : Android.Graphics.Paint
    {
        public TextPaint()
        {
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        internal TextChangedEventArgs()
        {
        }
    }

    [Flags]
    public enum SpanTypes
    {
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34
    }
}
