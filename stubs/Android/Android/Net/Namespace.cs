// Stand-in of the Android.Net namespace: 003 imports it; its classes (Uri, ...) come with the app's own part.
namespace Android.Net
{
    internal static class NamespaceMarker { }
}
