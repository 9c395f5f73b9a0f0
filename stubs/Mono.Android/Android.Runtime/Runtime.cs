// Stand-in for the Android host: Mono.Android's runtime glue (handles, JavaCast, the
// unhandled-exception hook, [GeneratedEnum], resource id fix-up).
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class Extensions
    {
        /// <summary>
        /// Casts a host object to another host type; an incompatible type throws, as on Android.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
            {
                return null;
            }

            return (TResult)instance;
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
        public GeneratedEnumAttribute()
        {
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        readonly Exception _exception;

        internal RaiseThrowableEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public Exception Exception
        {
            get { return _exception; }
        }

        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        /// <summary>
        /// Raised for an exception that escapes a message of the UI thread; a handler that sets
        /// Handled keeps the app alive, otherwise the app crashes.
        /// </summary>
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static bool Raise(Exception exception)
        {
            EventHandler<RaiseThrowableEventArgs> handler = UnhandledExceptionRaiser;
            if (handler == null)
            {
                return false;
            }

            RaiseThrowableEventArgs args = new RaiseThrowableEventArgs(exception);
            handler(null, args);
            return args.Handled;
        }
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// On Android this re-bases library resource ids at start; the app's ids are final here.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
