// Stand-in for the Android host: android.content.Context / ContextWrapper.
using System;
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// What the app reaches through a context: strings, resources, assets, permissions, system
    /// services and starting activities. All contexts share the one app process.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public Android.Content.PM.Permission CheckSelfPermission(string permission)
        {
            return AndroidHost.IsPermissionGranted(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Only connectivity and input method are known here; any other name gives null, even
            // names Android serves.
            switch (name)
            {
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                default:
                    return null;
            }
        }

        public virtual void StartActivity(Intent intent)
        {
            AndroidHost.StartActivity(intent, this);
        }

        public Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public Android.Content.Res.AssetManager Assets
        {
            get { return Resources.Assets; }
        }

        public Android.Content.Res.Resources Resources
        {
            get { return AndroidHost.AppResources; }
        }

        public string PackageName
        {
            get { return AndroidHost.PackageName; }
        }
    }

    public class ContextWrapper : Context
    {
        protected ContextWrapper()
        {
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which)
        {
            Which = which;
        }

        /// <summary>
        /// Internal in this stub, whereas Xamarin.Android exposes Which publicly, so app handlers
        /// cannot read which button was pressed.
        /// </summary>
        internal int Which { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
        ClearTask = 0x00008000
    }

    public enum TrimMemory
    {
        RunningModerate = 5,
        RunningLow = 10,
        RunningCritical = 15,
        UiHidden = 20,
        Background = 40,
        Moderate = 60,
        Complete = 80
    }
}
