// Stand-in for the Android host: android.net (connectivity from the device state, Uri).
using Android.Runtime;

namespace Android.Net
{
    /// <summary>
    /// The active network is Wi-Fi while the device's network is on, none while it is off.
    /// </summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager()
        {
        }

        public NetworkInfo ActiveNetworkInfo
        {
            get { return AndroidHost.NetworkConnected ? new NetworkInfo(ConnectivityType.Wifi) : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type)
        {
            Type = type;
        }

        public ConnectivityType Type { get; }
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1
    }

    public class Uri : Java.Lang.Object
    {
        readonly string _uriString;

        Uri(string uriString)
        {
            _uriString = uriString;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _uriString;
        }
    }
}
