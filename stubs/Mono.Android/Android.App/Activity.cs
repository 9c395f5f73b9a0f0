// Stand-in for the Android host: android.app.Activity.
using System;
using System.Linq;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// One screen. The host creates it from an Intent, runs OnCreate and OnResume on the UI
    /// thread, pauses it when another activity comes on top and destroys it when it finishes.
    /// </summary>
    public class Activity : Android.Views.ContextThemeWrapper
    {
        readonly Android.Views.Window _window = new Android.Views.Window();
        internal readonly Android.Widget.FrameLayout _decor;
        internal bool _resumed;
        internal bool _created;
        internal bool _finishing;
        internal bool _destroyed;

        public Activity()
        {
            _decor = new Android.Widget.FrameLayout(this);
            _decor._windowOwner = this;
            _decor.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
        }

        public Android.Views.Window Window
        {
            get { return _window; }
        }

        public Android.Content.Intent Intent { get; internal set; }

        internal Android.Views.View ContentView
        {
            get { return _decor.ChildCount > 0 ? _decor.GetChildAt(0) : null; }
        }

        public Android.Views.View FindViewById(int id)
        {
            return _decor.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : Android.Views.View
        {
            return (T)FindViewById(id);
        }

        public void SetContentView(int layoutResID)
        {
            _decor.RemoveAllViews();
            Android.Views.LayoutInflater.From(this).Inflate(layoutResID, _decor, true);
        }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            return false;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
        }

        public void Finish()
        {
            AndroidHost.FinishActivities(new[] { this });
        }

        /// <summary>
        /// Finishes this activity and every activity below it in the task.
        /// </summary>
        public void FinishAffinity()
        {
            AndroidHost.FinishActivities(AndroidHost.ActivitiesUpTo(this));
        }

        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        /// <summary>
        /// Shows the system permission dialog (the device answers it); the activity pauses until
        /// the answer, then gets OnRequestPermissionsResult and OnResume.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            AndroidHost.RequestPermissions(this, permissions, requestCode);
        }

        /// <summary>
        /// Runs at once on the UI thread, otherwise posts to it.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            if (AndroidHost.Looper.IsCurrentThread)
            {
                action();
            }
            else
            {
                AndroidHost.Looper.Post(action);
            }
        }

        #region host calls

        internal void PerformCreate()
        {
            _created = true;
            OnCreate(null);
        }

        internal void PerformResume()
        {
            _resumed = true;
            AndroidHost.OnActivityResumed(this);
            OnResume();
        }

        internal void PerformPause()
        {
            _resumed = false;
            OnPause();
        }

        internal void PerformDestroy()
        {
            _destroyed = true;
            if (this is Android.Support.V4.App.FragmentActivity fragmentActivity)
            {
                fragmentActivity.DestroyFragments();
            }

            OnDestroy();
        }

        #endregion
    }
}
