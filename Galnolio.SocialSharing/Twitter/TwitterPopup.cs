/*
 * The sign-in window: a popup over the activity with a WebView that opens the sign-in Url. The
 * TwitterWebViewClient hands the result page to a TwitterHtmlParser, and the popup then keeps the
 * Pin and calls back with the parser's error (null when a Pin was found).
 */
using System;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Galnolio.SocialSharing.Twitter
{
	/// <summary>
	/// Popup window with the sign-in web page.
	/// </summary>
	public class TwitterPopup : PopupWindow
	{
		private TwitterHtmlParser twitterParser;
		private Action<string> completed;

		/// <summary>
		/// Gets the PIN read from the sign-in page.
		/// </summary>
		public string Pin { get; private set; }

		public TwitterPopup(Activity activity, Action<string> completed, string url, int width, int height) : base(width, height)
		{
			this.completed = completed;
			ViewGroup.LayoutParams lpFull = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			LinearLayout layout = new LinearLayout(activity);
			layout.LayoutParameters = lpFull;
			WebView webView = new WebView(activity);
			webView.LayoutParameters = lpFull;
			layout.AddView(webView);

			twitterParser = new TwitterHtmlParser(activity, OnHtmlParsed);
			webView.Settings.JavaScriptEnabled = true;
			// HTMLPARSER is the name the TwitterWebViewClient's script calls.
			webView.AddJavascriptInterface(twitterParser, "HTMLPARSER");
			webView.SetWebViewClient(new TwitterWebViewClient(activity));
			webView.LoadUrl(url);

			ContentView = layout;
			Focusable = true;
			ShowAtLocation(activity.Window.DecorView, GravityFlags.Center, 0, 0);
		}

		private void OnHtmlParsed(string error)
		{
			Pin = twitterParser.Pin;
			completed(error);
		}
	}
}
