/*
 * Caches the app's four typefaces, loaded from asset font files, and a set of text sizes taken as
 * fractions of the layout grid's height, and builds styled Android char sequences. Every getter
 * loads lazily: while its cached value is still null or zero it calls InitFonts, which fills all
 * fonts and sizes at once. The helpers set size, colour, highlight and typeface spans over strings
 * and join the pieces with TextUtils.ConcatFormatted. CustomTypefaceSpan is how a Typeface object
 * is applied as a span.
 */
using Android.Graphics;
using Android.Text.Style;
using Android.Text;

namespace zenroVia
{
    public static class sTypeface

	{

		#region private members

		/// <summary>
		/// Null until InitFonts runs; the getters use null as the sign that loading is still
		/// needed.
		/// </summary>
		static Typeface _fontLight;
		static Typeface _fontRegular;
		static Typeface _fontBold;
		static Typeface _fontSemiBold;
		
		/// <summary>
		/// Sizes from clsSystem.LayoutGrid.heightBySpan; 0 means not yet computed, so a size that
		/// really computes to 0 makes every read call InitFonts again.
		/// </summary>
		private static float _SizeHeight008;
		private static float _SizeHeight010;
		private static float _SizeHeight012;
		private static float _SizeHeight015;
		private static float _SizeHeight020;
		private static float _SizeHeight025;
		private static float _SizeHeight027;
		private static float _SizeHeight030;
		private static float _SizeHeight034;
		private static float _SizeHeight040;
		private static float _SizeHeight050;
		private static float _SizeHeight060;
		private static float _SizeHeight070;

		#endregion

		#region public properties

        public static Typeface Light
		{
			get
			{
				// The first read of any font or size loads everything, so later reads of the other
				// properties skip InitFonts.
				if (_fontLight == null)
				{
					InitFonts();
				}

				return _fontLight;
			}
		}
		public static Typeface FontRegular
		{
			get
			{
				if (_fontRegular == null)
				{
					InitFonts();
				}

				return _fontRegular;
			}
		}
		public static Typeface FontBold
		{
			get
			{
				if (_fontBold == null)
				{
					InitFonts();
				}
				return _fontBold;
			}
		}
		public static Typeface FontSemiBold
		{
			get
			{
				if (_fontSemiBold == null)
				{
					InitFonts();
				}
				return _fontSemiBold;
			}
		}
		
		public static float SizeHeight008
		{
			get
			{
				// Same lazy pattern as the fonts, but it tests for 0 because a float field cannot
				// be null.
				if (_SizeHeight008 == 0)
				{
					InitFonts();
				}
				return _SizeHeight008;
			}
		}
		public static float SizeHeight010
		{
			get
			{
				if (_SizeHeight010 == 0)
				{
					InitFonts();
				}
				return _SizeHeight010;
			}
		}
		public static float SizeHeight012
		{
			get
			{
				if (_SizeHeight012 == 0)
				{
					InitFonts();
				}
				return _SizeHeight012;
			}
		}
		public static float SizeHeight015
		{
			get
			{
				if (_SizeHeight015 == 0)
				{
					InitFonts();
				}
				return _SizeHeight015;
			}
		}
		public static float SizeHeight020
		{
			get
			{
				if (_SizeHeight020 == 0)
				{
					InitFonts();
				}
				return _SizeHeight020;
			}
		}
		public static float SizeHeight025
		{
			get
			{
				if (_SizeHeight025 == 0)
				{
					InitFonts();
				}
				return _SizeHeight025;
			}
		}
		public static float SizeHeight027
		{
			get
			{
				if (_SizeHeight027 == 0)
				{
					InitFonts();
				}
				return _SizeHeight027;
			}
		}
		public static float SizeHeight030
		{
			get
			{
				if (_SizeHeight030 == 0)
				{
					InitFonts();
				}
				return _SizeHeight030;
			}
		}
		public static float SizeHeight034
		{
			get
			{
				if (_SizeHeight034 == 0)
				{
					InitFonts();
				}
				return _SizeHeight034;
			}
		}
		public static float SizeHeight040
		{
			get
			{
				if (_SizeHeight040 == 0)
				{
					InitFonts();
				}
				return _SizeHeight040;
			}
		}
		public static float SizeHeight050
		{
			get
			{
				if (_SizeHeight050 == 0)
				{
					InitFonts();
				}
				return _SizeHeight050;
			}
		}
		public static float SizeHeight060
		{
			get
			{
				if (_SizeHeight060 == 0)
				{
					InitFonts();
				}
				return _SizeHeight060;
			}
		}
		public static float SizeHeight070
		{
			get
			{
				if (_SizeHeight070 == 0)
				{
					InitFonts();
				}
				return _SizeHeight070;
			}
		}

		#endregion

		#region public methodes

		/// <summary>
		/// Reloads all four font files and recomputes every size on each call, so calling it again
		/// after the layout grid changes makes the sizes follow the new grid. Application.Context
		/// and clsSystem.LayoutGrid must be ready before the first getter is read.
		/// </summary>
		public static void InitFonts()
		{
			_fontRegular = Typeface.CreateFromAsset(Android.App.Application.Context.Resources.Assets, "font_regular.ttf");
			_fontLight = Typeface.CreateFromAsset(Android.App.Application.Context.Resources.Assets, "font_light.ttf");
			_fontBold = Typeface.CreateFromAsset(Android.App.Application.Context.Resources.Assets, "font_bold.ttf");
			_fontSemiBold = Typeface.CreateFromAsset(Android.App.Application.Context.Resources.Assets, "font_semibold.ttf");

			// Each name encodes its fraction of the grid height: SizeHeight008 is
			// heightBySpan(0.08) and SizeHeight070 is heightBySpan(0.7). The order of these
			// assignments has no effect.
			_SizeHeight008 = clsSystem.LayoutGrid.heightBySpan(0.08);
			_SizeHeight010 = clsSystem.LayoutGrid.heightBySpan(0.1);
			_SizeHeight012 = clsSystem.LayoutGrid.heightBySpan(0.12);
			_SizeHeight015 = clsSystem.LayoutGrid.heightBySpan(0.15);
			_SizeHeight020 = clsSystem.LayoutGrid.heightBySpan(0.2);
			_SizeHeight025 = clsSystem.LayoutGrid.heightBySpan(0.25);
			_SizeHeight027 = clsSystem.LayoutGrid.heightBySpan(0.27);
			_SizeHeight030 = clsSystem.LayoutGrid.heightBySpan(0.3);
			_SizeHeight034 = clsSystem.LayoutGrid.heightBySpan(0.34);
			_SizeHeight040 = clsSystem.LayoutGrid.heightBySpan(0.4);
			_SizeHeight060 = clsSystem.LayoutGrid.heightBySpan(0.6);
			_SizeHeight050 = clsSystem.LayoutGrid.heightBySpan(0.5);
			_SizeHeight070 = clsSystem.LayoutGrid.heightBySpan(0.7);

		}

		/// <summary>
		/// Applies size, colour and typeface to the whole string. dipSize is cast to int, so 14.8
		/// becomes 14, and the true flag makes it a dip size rather than raw pixels.
		/// </summary>
		public static Java.Lang.ICharSequence getColoredCharSequence(string str, float dipSize, Android.Graphics.Color color, Typeface font)
		{
			SpannableString sStr = new SpannableString(str);
			sStr.SetSpan(new AbsoluteSizeSpan((int)dipSize, true), 0, str.Length, SpanTypes.InclusiveInclusive);
			sStr.SetSpan(new ForegroundColorSpan(color), 0, str.Length, SpanTypes.InclusiveInclusive);
			// ExclusiveInclusive here, against InclusiveInclusive above, changes only how a span
			// grows if text is later inserted at its edges; over this fixed string all three spans
			// cover every character.
			sStr.SetSpan(new CustomTypefaceSpan(font), 0, str.Length, SpanTypes.ExclusiveInclusive);
			return TextUtils.ConcatFormatted(sStr);
		}

		public static Java.Lang.ICharSequence getHighlightedSubString(string str, string subString)
		{
			SpannableString sStr = new SpannableString(str);
			// Only str is lower-cased, so the match ignores case only when subString is already
			// lower case. "Main Street" with "street" finds index 5 and highlights characters 5 to
			// 11, but "Street" finds nothing, and no match leaves the text unstyled.
			int subStrIndex = str.ToLower().IndexOf(subString);
			if (subStrIndex != -1) {
				sStr.SetSpan(new BackgroundColorSpan(Android.Graphics.Color.Yellow), subStrIndex, subStrIndex + subString.Length, SpanTypes.ExclusiveInclusive);
			}
			return TextUtils.ConcatFormatted(sStr);
		}

		/// <summary>
		/// Sizes here are raw pixels (dip flag false); the separator
		/// takes the first string's size.
		/// </summary>
		public static Java.Lang.ICharSequence getConcatStringsWithSize(string firstString, int firstStringPxSize, string secondString, int secondStringSize, string separator)
		{
			SpannableString sStrFirst = new SpannableString(firstString);
			sStrFirst.SetSpan(new AbsoluteSizeSpan(firstStringPxSize, false), 0, firstString.Length, SpanTypes.InclusiveInclusive);

			SpannableString sStrSeparator = new SpannableString(separator);
			sStrSeparator.SetSpan(new AbsoluteSizeSpan(firstStringPxSize, false), 0, separator.Length, SpanTypes.InclusiveInclusive);

			SpannableString sStrSecond = new SpannableString(secondString);
			sStrSecond.SetSpan(new AbsoluteSizeSpan(secondStringSize, false), 0, secondString.Length, SpanTypes.InclusiveInclusive);

			return TextUtils.ConcatFormatted(sStrFirst, sStrSeparator, sStrSecond);
		}

		/// <summary>
		/// Dip-sized variant: both sizes are in dip and each string gets its own typeface. The
		/// separator takes the first size but no typeface, so it draws in the view's default font.
		/// </summary>
		public static Java.Lang.ICharSequence getConcatStringsWithSize(string firstString, int firstStringDpSize,
		string secondString, int secondStringSize, string separator, Typeface firstStringFont, Typeface secondStringFont)
		{
			SpannableString sStrFirst = new SpannableString(firstString);
			sStrFirst.SetSpan(new AbsoluteSizeSpan(firstStringDpSize, true), 0, firstString.Length, SpanTypes.InclusiveInclusive);
			sStrFirst.SetSpan(new CustomTypefaceSpan(firstStringFont), 0, firstString.Length, SpanTypes.ExclusiveInclusive);

			SpannableString sStrSeparator = new SpannableString(separator);
			sStrSeparator.SetSpan(new AbsoluteSizeSpan(firstStringDpSize, true), 0, separator.Length, SpanTypes.InclusiveInclusive);

			SpannableString sStrSecond = new SpannableString(secondString);
			sStrSecond.SetSpan(new AbsoluteSizeSpan(secondStringSize, true), 0, secondString.Length, SpanTypes.InclusiveInclusive);
			sStrSecond.SetSpan(new CustomTypefaceSpan(secondStringFont), 0, secondString.Length, SpanTypes.ExclusiveInclusive);

			return TextUtils.ConcatFormatted(sStrFirst, sStrSeparator, sStrSecond);
		}

		#endregion

	}

	/// <summary>
	/// TypefaceSpan subclass that carries a Typeface object and puts it on the paint in both update
	/// methods.
	/// </summary>
	public class CustomTypefaceSpan : TypefaceSpan
	{
		private Typeface _font;

		private static void applyTypeFace(Paint paint, Typeface font)
		{
			paint.SetTypeface(font);
		}

		/// <summary>
		/// The base needs a family name, but the single space passed is not applied, because both
		/// update methods are overridden to set _font instead.
		/// </summary>
		public CustomTypefaceSpan(Typeface font) : base(" ")
		{
			_font = font;
		}

		/// <summary>
		/// The draw pass and the measure pass both use the font, so text is laid out with the
		/// widths it is drawn with.
		/// </summary>
		public override void UpdateDrawState(TextPaint ds)
		{
			applyTypeFace(ds, _font);
		}

		public override void UpdateMeasureState(TextPaint paint)
		{
			applyTypeFace(paint, _font);
		}

	}

}
