// Stand-in for the Android host: java.lang.Object, the base of every bound Java type.
using System;

namespace Java.Lang
{
    /// <summary>
    /// Base of all host objects. There is no Java peer here, so the handle is always zero.
    /// </summary>
    public class Object : Android.Runtime.IJavaObject, IDisposable
    {
        public Object()
        {
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// java.lang.CharSequence: text that may carry spans.
    /// </summary>
    public interface ICharSequence : Android.Runtime.IJavaObject
    {
    }

    /// <summary>
    /// java.lang.Runtime: only Exit, which ends the process.
    /// </summary>
    public class Runtime : Object
    {
        static readonly Runtime _runtime = new Runtime();

        Runtime()
        {
        }

        public static Runtime GetRuntime()
        {
            return _runtime;
        }

        public void Exit(int status)
        {
            Android.Runtime.AndroidHost.ExitProcess(status);
        }
    }
}
