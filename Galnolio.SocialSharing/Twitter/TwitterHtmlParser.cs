/*
 * Called by page script with the HTML of the sign-in result page. Reads the Pin from it and tells
 * its owner: no error when a Pin was found, LOGIN_ERROR when the page asks to sign in again, ERROR
 * otherwise. Page script calls it on a background thread.
 */
using System;
using System.Text.RegularExpressions;
using Android.App;
using Android.Webkit;
using Java.Interop;

namespace Galnolio.SocialSharing.Twitter
{
	/// <summary>
	/// Reads the Pin from the sign-in result page.
	/// </summary>
	public class TwitterHtmlParser : Java.Lang.Object
	{
		private Action<string> parsed;

		/// <summary>
		/// Gets the PIN found in the last page, or null.
		/// </summary>
		public string Pin { get; private set; }

		public TwitterHtmlParser(Activity activity, Action<string> parsed)
		{
			this.parsed = parsed;
		}

		[Export("Parse")]
		[JavascriptInterface]
		public void Parse(string html)
		{
			Match pin = Regex.Match(html ?? "", @"<code>\s*(\d+)\s*</code>");
			Pin = pin.Success ? pin.Groups[1].Value : null;
			string error = null;
			if (Pin == null)
				error = Regex.IsMatch(html ?? "", @"type=[""']?password", RegexOptions.IgnoreCase) ? "LOGIN_ERROR" : "ERROR";
			parsed(error);
		}
	}
}
