// Stand-in for the Android host: android.view.inputmethod (the soft keyboard is only a state the
// device shows, AndroidHost.KeyboardShown).
namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager()
        {
        }

        /// <summary>
        /// Takes the keyboard down for a window's token (a view's WindowToken, null once detached).
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            if (windowToken == null)
            {
                return false;
            }

            bool shown = Android.Runtime.AndroidHost.KeyboardShown;
            Android.Runtime.AndroidHost._keyboardOwner = null;
            return shown;
        }
    }

    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2
    }
}
