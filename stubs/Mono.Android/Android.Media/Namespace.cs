// Stand-in for the Android host: the Android.Media namespace, which the app only imports (no type of it is used).
namespace Android.Media
{
    internal static class NamespaceMarker
    {
    }
}
