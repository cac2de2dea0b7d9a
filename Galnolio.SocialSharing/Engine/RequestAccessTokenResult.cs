namespace Galnolio.SocialSharing.Engine
{
	/// <summary>
	/// The user's access token pair, used to sign the posts.
	/// </summary>
	public class RequestAccessTokenResult
	{
		public string Oauth_token { get; set; }
		public string Oauth_token_secret { get; set; }
	}
}
