// Stand-in for the Android host: the Java.Interop namespace, which the app only imports.
namespace Java.Interop
{
    internal static class NamespaceMarker
    {
    }
}
