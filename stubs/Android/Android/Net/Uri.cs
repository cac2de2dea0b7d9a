// Stand-in of Android.Net: Uri, and the ConnectivityManager whose network is up unless the device runner
// takes it down (Connected).
namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public static Uri FromFile(Java.IO.File file) { return new Uri("file://" + file.AbsolutePath); }
        public string Scheme { get { int i = text.IndexOf(':'); return i < 0 ? null : text.Substring(0, i); } }
        public string Path { get { System.Uri u; return System.Uri.TryCreate(text, System.UriKind.Absolute, out u) ? u.LocalPath : text; } }
        public override string ToString() { return text; }
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public static readonly ConnectivityManager Instance = new ConnectivityManager();

        /// <summary>Whether the phone has a network (set by the device runner or a test).</summary>
        public static bool Connected = true;

        public NetworkInfo ActiveNetworkInfo { get { return Connected ? new NetworkInfo() : null; } }
    }

    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get { return ConnectivityManager.Connected; } }
    }
}
