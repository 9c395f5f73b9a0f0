// Stand-in for the Android host: android.view Window, ContextThemeWrapper, key and motion events,
// and the view enums the app uses.
using System;

namespace Android.Views
{
    public class ContextThemeWrapper : Android.Content.ContextWrapper
    {
        public ContextThemeWrapper()
        {
        }
    }

    /// <summary>
    /// An activity's window: features, flags and the status bar colour are kept, nothing is drawn.
    /// </summary>
    public class Window : Java.Lang.Object
    {
        internal WindowFeatures _features;
        internal WindowManagerFlags _flags;
        internal Android.Graphics.Color _statusBarColor;

        internal Window()
        {
        }

        /// <summary>
        /// Any feature is accepted and true returned even after content is set, where Android
        /// throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId)
        {
            _features |= featureId;
            return true;
        }

        public void AddFlags(WindowManagerFlags flags)
        {
            _flags |= flags;
        }

        public void SetStatusBarColor(Android.Graphics.Color color)
        {
            _statusBarColor = color;
        }
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }

        public Keycode KeyCode { get; }
    }

    public class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent()
        {
        }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1
    }

    public enum Keycode
    {
        Back = 4,
        DpadCenter = 23,
        Enter = 66
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum WindowFeatures
    {
        NoTitle = 1
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000)
    }

    public enum FocusSearchDirection
    {
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80
    }
}
