// Stand-in for the Android host: android.app.Application.
using System;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// The process-wide application object; the host creates it through the JNI constructor
    /// before any activity, so Application.Context works while it is being constructed.
    /// </summary>
    public class Application : Android.Content.ContextWrapper
    {
        static Application _current;

        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
            _current = this;
        }

        public static Android.Content.Context Context
        {
            get { return _current; }
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnLowMemory()
        {
        }

        public virtual void OnTrimMemory(Android.Content.TrimMemory level)
        {
        }
    }
}
