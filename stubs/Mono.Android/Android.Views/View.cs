// Stand-in for the Android host: android.view.View.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    /// <summary>
    /// A view keeps what the app sets on it and raises its events with itself as sender. Its
    /// Width/Height come from a simple layout pass over LayoutParameters (see AndroidHost.Measure):
    /// a view that is not attached to an activity's window measures 0 x 0, as before layout on
    /// Android.
    /// </summary>
    public class View : Java.Lang.Object
    {
        readonly Context _context;
        internal ViewGroup _parent;
        internal int _scrollX;
        internal int _scrollY;
        internal Android.Graphics.Drawables.Drawable _background;
        internal Android.Graphics.Color? _backgroundColor;
        internal IOnKeyListener _keyListener;
        internal IOnClickListener _clickListener;
        internal Android.Views.Animations.Animation _animation;
        internal int _minimumHeight;
        internal Android.Support.V7.Widget.RecyclerView.ViewHolder _holder;

        public View(Context context)
        {
            _context = context;
            Id = -1;
            Enabled = true;
            Alpha = 1f;
        }

        public View(Context context, Android.Util.IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        #region properties

        public Context Context
        {
            get { return _context; }
        }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; }

        public float Alpha { get; set; }

        public bool NestedScrollingEnabled { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Android.Graphics.Drawables.Drawable Background
        {
            get { return _background; }
            set { _background = value; }
        }

        public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }

        public int Width
        {
            get { return AndroidHost.Measure(this).Width; }
        }

        public int Height
        {
            get { return AndroidHost.Measure(this).Height; }
        }

        /// <summary>
        /// The token of the window the view is attached to, null while detached.
        /// </summary>
        public Android.OS.IBinder WindowToken
        {
            get
            {
                Android.App.Activity owner = AndroidHost.WindowOwner(this);
                return owner == null ? null : AndroidHost.WindowTokenOf(owner);
            }
        }

        #endregion

        #region events

        public event EventHandler Click;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        internal bool HasClickHandler
        {
            get { return Click != null; }
        }

        /// <summary>
        /// What a tap does: raises Click with the view as sender.
        /// </summary>
        internal virtual void PerformClick()
        {
            // Only Click is raised here, so the listener stored by SetOnClickListener is never
            // called, whereas on Android a click runs the registered click listener.
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseFocusChange(bool hasFocus)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));
        }

        internal void ScrollTo(int x, int y)
        {
            int oldX = _scrollX;
            int oldY = _scrollY;
            _scrollX = x;
            _scrollY = y;
            // ScrollChange is raised even when x and y equal the current offsets, whereas
            // Android's scrollTo does nothing in that case.
            ScrollChange?.Invoke(this, new ScrollChangeEventArgs(x, y, oldX, oldY));
        }

        #endregion

        #region methods

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public bool Post(Action action)
        {
            AndroidHost.Looper.Post(action);
            return true;
        }

        public bool RequestFocus()
        {
            // Any visible, enabled view takes focus here; Android also refuses a view that is not
            // focusable.
            if (Visibility != ViewStates.Visible || !Enabled)
            {
                return false;
            }

            AndroidHost.SetFocus(this);
            return true;
        }

        public void ClearFocus()
        {
            if (AndroidHost.FocusedView == this)
            {
                AndroidHost.SetFocus(null);
            }
        }

        protected virtual void OnDraw(Android.Graphics.Canvas canvas)
        {
        }

        /// <summary>
        /// This does nothing here, since Width and Height are measured again on every read; on
        /// Android it schedules a layout pass.
        /// </summary>
        public void RequestLayout()
        {
        }

        public void SetBackgroundColor(Android.Graphics.Color color)
        {
            _backgroundColor = color;
            // Background reads null after this, whereas Android installs a colour drawable as the
            // background.
            _background = null;
        }

        public void SetOnClickListener(IOnClickListener l)
        {
            _clickListener = l;
        }

        public void SetOnKeyListener(IOnKeyListener l)
        {
            _keyListener = l;
        }

        public void SetMinimumHeight(int minHeight)
        {
            _minimumHeight = minHeight;
        }

        /// <summary>
        /// Runs the animation on the UI loop to its end (see Animation).
        /// </summary>
        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            ClearAnimation();
            _animation = animation;
            animation?.Run(this);
        }

        public void ClearAnimation()
        {
            Android.Views.Animations.Animation current = _animation;
            _animation = null;
            current?.Cancel();
        }

        #endregion

        #region nested types

        public class FocusChangeEventArgs : EventArgs
        {
            internal FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            internal ScrollChangeEventArgs(int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                ScrollX = scrollX;
                ScrollY = scrollY;
                OldScrollX = oldScrollX;
                OldScrollY = oldScrollY;
            }

            public int ScrollX { get; }

            /// <summary>
            /// Only ScrollX is public here; Xamarin's args expose all four offsets.
            /// </summary>
            internal int ScrollY { get; }

            internal int OldScrollX { get; }

            internal int OldScrollY { get; }
        }

        public interface IOnClickListener : IJavaObject
        {
        }

        public interface IOnKeyListener : IJavaObject
        {
            bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e);
        }

        #endregion
    }
}
