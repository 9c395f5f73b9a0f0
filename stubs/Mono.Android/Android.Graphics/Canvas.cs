// Stand-in for the Android host: android.graphics Canvas, Paint, Path, Typeface, Color. Drawing
// calls are accepted and draw nothing (there is no renderer).
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap _bitmap;

        public Canvas(Bitmap bitmap)
        {
            _bitmap = bitmap;
        }

        public int Width
        {
            get { return _bitmap == null ? 0 : _bitmap.Width; }
        }

        public int Height
        {
            get { return _bitmap == null ? 0 : _bitmap.Height; }
        }

        public void DrawArc(float left, float top, float right, float bottom, float startAngle, float sweepAngle, bool useCenter, Paint paint)
        {
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
        }

        public void DrawPath(Path path, Paint paint)
        {
        }
    }

    public class Paint : Java.Lang.Object
    {
        internal Typeface _typeface;
        internal Style _style;

        public Paint()
        {
        }

        /// <summary>
        /// This starts as 0, which is fully transparent, while a new Android Paint starts opaque
        /// black.
        /// </summary>
        public Color Color { get; set; }

        public float StrokeWidth { get; set; }

        public Typeface SetTypeface(Typeface typeface)
        {
            _typeface = typeface;
            return typeface;
        }

        public void SetARGB(int a, int r, int g, int b)
        {
            Color = new Color(r, g, b, a);
        }

        public void SetStyle(Style style)
        {
            _style = style;
        }

        public sealed class Style : Java.Lang.Object
        {
            static readonly Style _fill = new Style();
            static readonly Style _stroke = new Style();
            static readonly Style _fillAndStroke = new Style();

            Style()
            {
            }

            public static Style Fill
            {
                get { return _fill; }
            }

            public static Style Stroke
            {
                get { return _stroke; }
            }

            public static Style FillAndStroke
            {
                get { return _fillAndStroke; }
            }
        }
    }

    public class Path : Java.Lang.Object
    {
        public Path()
        {
        }

        /// <summary>
        /// The path records no points here, so MoveTo, LineTo and Reset leave nothing to draw or
        /// measure, unlike an Android Path.
        /// </summary>
        public void MoveTo(float x, float y)
        {
        }

        public void LineTo(float x, float y)
        {
        }

        public void Reset()
        {
        }
    }

    /// <summary>
    /// A font from the app's Assets/; a missing font file throws, as on Android.
    /// </summary>
    public class Typeface : Java.Lang.Object
    {
        Typeface(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            if (!System.IO.File.Exists(AndroidHost.Res.AssetPath(path)))
            {
                throw new InvalidOperationException("Font asset not found " + path);
            }

            return new Typeface(path);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    /// <summary>
    /// An ARGB colour.
    /// </summary>
    public struct Color
    {
        readonly uint _argb;

        public Color(int argb)
        {
            _argb = unchecked((uint)argb);
        }

        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            _argb = ((uint)(a & 0xff) << 24) | ((uint)(r & 0xff) << 16) | ((uint)(g & 0xff) << 8) | (uint)(b & 0xff);
        }

        public byte A
        {
            get { return (byte)(_argb >> 24); }
        }

        public byte R
        {
            get { return (byte)(_argb >> 16); }
        }

        public byte G
        {
            get { return (byte)(_argb >> 8); }
        }

        public byte B
        {
            get { return (byte)_argb; }
        }

        public static Color Yellow
        {
            get { return new Color(255, 255, 0); }
        }

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Unlike Android, which also accepts colour names such as "red" and reads hex only
            // after a '#', this stub reads any text as hex, with or without '#'. A non-hex string
            // fails in Convert.ToUInt32 with a FormatException before the length check can throw.
            string hex = colorString.TrimStart('#');
            uint value = Convert.ToUInt32(hex, 16);
            if (hex.Length == 6)
            {
                value |= 0xff000000;
            }
            else if (hex.Length != 8)
            {
                throw new ArgumentException("Unknown color " + colorString);
            }

            return new Color(unchecked((int)value));
        }

        public static implicit operator int(Color c)
        {
            return unchecked((int)c._argb);
        }

        public override string ToString()
        {
            return "#" + _argb.ToString("X8");
        }
    }
}
