// Stand-in for the Android host: the Org.Json namespace, which the app only imports (no type of it is used).
namespace Org.Json
{
    internal static class NamespaceMarker
    {
    }
}
