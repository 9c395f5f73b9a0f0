// Stand-in for the Android host: android.text (spannable text, text change events).
using System;
using System.Collections.Generic;
using System.Text;

namespace Android.Text
{
    /// <summary>
    /// Text with spans (each with its range); the device shows its plain text and marks the parts
    /// with a background colour.
    /// </summary>
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string _text;
        internal readonly List<(Java.Lang.Object What, int Start, int End)> _spans = new List<(Java.Lang.Object What, int Start, int End)>();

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

            _spans.Add((what, start, end));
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

        /// <summary>
        /// The parts one after the other, keeping the spans of spanned parts at their new places.
        /// </summary>
        public static Java.Lang.ICharSequence ConcatFormatted(params Java.Lang.ICharSequence[] text)
        {
            StringBuilder builder = new StringBuilder();
            List<(Java.Lang.Object What, int Start, int End)> spans = new List<(Java.Lang.Object What, int Start, int End)>();
            foreach (Java.Lang.ICharSequence part in text)
            {
                if (part is SpannableString spanned)
                {
                    spanned._spans.ForEach(span => spans.Add((span.What, builder.Length + span.Start, builder.Length + span.End)));
                }

                builder.Append(part?.ToString());
            }

            SpannableString result = new SpannableString(builder.ToString());
            result._spans.AddRange(spans);
            return result;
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
