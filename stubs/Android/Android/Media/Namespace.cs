// Stand-in of the Android.Media namespace: 003 imports it; its classes (MediaPlayer, ...) come with the app's own part.
namespace Android.Media
{
    internal static class NamespaceMarker { }
}
