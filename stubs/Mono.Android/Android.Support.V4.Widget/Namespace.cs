// Stand-in for the Android host: the Android.Support.V4.Widget namespace, which the app only imports (no type of it is used).
namespace Android.Support.V4.Widget
{
    internal static class NamespaceMarker
    {
    }
}
