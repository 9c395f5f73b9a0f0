// Stand-in for the Android host: android.provider.Settings (the action the app opens).
namespace Android.Provider
{
    public sealed class Settings : Java.Lang.Object
    {
        public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";

        Settings()
        {
        }
    }
}
