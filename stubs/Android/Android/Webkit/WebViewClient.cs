// Stand-in of Android.Webkit.WebViewClient: told by a WebView when a page has loaded.
namespace Android.Webkit
{
    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    /// <summary>Marks the methods of an object that page scripts may call.</summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed partial class JavascriptInterfaceAttribute : System.Attribute { }
}
