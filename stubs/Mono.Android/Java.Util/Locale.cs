// Stand-in for the Android host: java.util.Locale (the device's language is the process's culture,
// as LANG sets it; English where none is set).
using System.Globalization;

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        static readonly Locale _default = new Locale(CultureInfo.CurrentCulture.Name.Length > 0 ? CultureInfo.CurrentCulture : new CultureInfo("en-US"));
        readonly CultureInfo _culture;

        Locale(CultureInfo culture)
        {
            _culture = culture;
        }

        public static Locale Default
        {
            get { return _default; }
        }

        public string ISO3Language
        {
            get { return _culture.ThreeLetterISOLanguageName; }
        }

        /// <summary>
        /// The BCP 47 tag, e.g. "es-ES".
        /// </summary>
        public string ToLanguageTag()
        {
            return _culture.Name;
        }
    }
}
