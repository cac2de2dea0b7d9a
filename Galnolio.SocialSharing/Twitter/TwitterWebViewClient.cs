/*
 * Watches page loads in the sign-in WebView. Once the authorize page finishes, it hides the view
 * and hands the page's HTML to the parser.
 */
using System;
using Android.App;
using Android.Webkit;

namespace Galnolio.SocialSharing.Twitter
{
	/// <summary>
	/// Web view client for the Twitter aithorization
	/// </summary>
	public class TwitterWebViewClient : WebViewClient
	{
		Activity _activity;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Galnolio.SocialSharing.Twitter.TwitterWebViewClient"/> class.
		/// </summary>
		/// <param name="activity">Activity.</param>
		public TwitterWebViewClient(Activity activity)
		{
			_activity = activity;
		}
		
		public override void OnPageFinished (WebView view, string url)
		{
			if (url.EndsWith (@"/oauth/authorize")) 
			{
				view.Visibility=Android.Views.ViewStates.Gone;
				// innerHTML leaves out the html element itself, so the script wraps it in html
				// tags before calling Parse.
				view.LoadUrl ("javascript:window.HTMLPARSER.Parse('<html>'+document.getElementsByTagName('html')[0].innerHTML+'</html>');");
			} else
			base.OnPageFinished (view, url);
		}
	}
	
	
}
