// Stand-in for the Android host: the Android.Support.V4.View namespace, which the app only imports (no type of it is used).
namespace Android.Support.V4.View
{
    internal static class NamespaceMarker
    {
    }
}
