// Stand-in for the Android host: the Android.Support.V7.Widget.Helper namespace, which the app only imports (no type of it is used).
namespace Android.Support.V7.Widget.Helper
{
    internal static class NamespaceMarker
    {
    }
}
