// Stand-in for the Android host: android.os (Build, Bundle, Environment, Handler, IBinder).
using System;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// The device reports Android 9 (API 28); the serial is hidden ("unknown") as on Android 8+.
    /// </summary>
    public class Build : Java.Lang.Object
    {
        Build()
        {
        }

        public static string Serial
        {
            get { return "unknown"; }
        }

        public class VERSION : Java.Lang.Object
        {
            VERSION()
            {
            }

            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.P; }
            }

            public static string Release
            {
                get { return "9"; }
            }
        }
    }

    public enum BuildVersionCodes
    {
        JellyBean = 16,
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28
    }

    public class Bundle : Java.Lang.Object
    {
        public Bundle()
        {
        }
    }

    /// <summary>
    /// External storage is DEVICE_DIR/sdcard.
    /// </summary>
    public class Environment : Java.Lang.Object
    {
        Environment()
        {
        }

        public static Java.IO.File ExternalStorageDirectory
        {
            get { return new Java.IO.File(AndroidHost.SdcardDir); }
        }
    }

    /// <summary>
    /// Posts to the one UI thread's message queue.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public bool Post(Action action)
        {
            AndroidHost.Looper.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            AndroidHost.Looper.Post(action, delayMillis);
            return true;
        }
    }

    public interface IBinder : IJavaObject
    {
    }
}
