namespace Galnolio.SocialSharing.Engine
{
	/// <summary>
	/// Result of the first OAuth step: the request token pair and the Url of the sign-in page.
	/// </summary>
	public class RequestTokenResult
	{
		public string Oauth_token { get; set; }
		public string Oauth_token_secret { get; set; }
		/// <summary>
		/// The sign-in page for this request token.
		/// </summary>
		public string Url { get; set; }
	}
}
