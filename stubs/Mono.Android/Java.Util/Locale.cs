// Stand-in for the Android host: java.util.Locale (the device runs in English).
namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        static readonly Locale _default = new Locale("eng");
        readonly string _iso3Language;

        Locale(string iso3Language)
        {
            _iso3Language = iso3Language;
        }

        public static Locale Default
        {
            get { return _default; }
        }

        public string ISO3Language
        {
            get { return _iso3Language; }
        }
    }
}
