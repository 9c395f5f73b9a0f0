// Stand-in for the Android host: android.text.method (link movement).
using Android.Runtime;

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject
    {
    }

    /// <summary>
    /// Unlike Android's, it handles no link clicks or movement.
    /// </summary>
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod _instance = new LinkMovementMethod();

        LinkMovementMethod()
        {
        }

        public static IMovementMethod Instance
        {
            get { return _instance; }
        }
    }
}
