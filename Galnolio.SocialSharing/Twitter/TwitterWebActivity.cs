/*
 * Shows the sign-in page full screen. A WebView loads the url intent extra with JavaScript on, and
 * a TwitterHtmlParser is exposed to page scripts so TwitterWebViewClient can hand it the page
 * HTML.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Galnolio.SocialSharing.Twitter
{
	[Activity]
	public class TwitterWebActivity : Activity
	{
		private WebView webView;
		private TwitterHtmlParser twitterParser;
		
		/// <summary>
		/// Raises the create event.
		/// </summary>
		/// <param name="bundle">Bundle.</param>
		protected override void OnCreate(Bundle bundle)
		{
			ViewGroup.LayoutParams lpFull = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,ViewGroup.LayoutParams.MatchParent );
			
			LinearLayout layout = new LinearLayout (this);
			layout.LayoutParameters = lpFull;

			webView = new WebView(this);
			webView.LayoutParameters = lpFull;
			layout.AddView (webView);


			base.OnCreate(bundle);
			
			SetContentView(layout);
			string url = Intent.GetStringExtra("url");
			var webClient = new TwitterWebViewClient(this);

			// OnHtmlParsed is the callback the parser calls when it has finished.
			twitterParser = new TwitterHtmlParser(this,OnHtmlParsed);
			
			webView.Settings.JavaScriptEnabled = true;
			// The name HTMLPARSER must match window.HTMLPARSER in the script that
			// TwitterWebViewClient injects.
			webView.AddJavascriptInterface (twitterParser, "HTMLPARSER");
			webView.SetWebViewClient(webClient);
			webView.LoadUrl (url);
			
		}



		private void OnHtmlParsed(string error)
		{
			string pin = twitterParser.Pin;
		}
	}
}
