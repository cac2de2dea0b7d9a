/*
 * Base of the sharing presenters: holds the consumer pair, the user's Tokens and the service Urls,
 * and runs the OAuth 1.0a steps. PrepareForAuth gets a request token and the sign-in Url; GetToken
 * trades the request token and the Pin for the access token, sets Tokens and raises
 * OnGetTokenCompleted.
 */
using Android.App;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Extensions.MonoHttp;

namespace Galnolio.SocialSharing.Engine
{
	/// <summary>
	/// Base of the REST sharing presenters.
	/// </summary>
	public abstract class RESTBase
	{
		/// <summary>
		/// Raised when GetToken has finished.
		/// </summary>
		public event PrepareForAuthCompleted OnGetTokenCompleted;

		public string ConsumerKey { get; set; }
		public string ConsumerKeySecret { get; set; }
		/// <summary>
		/// The user's access token pair.
		/// </summary>
		public RequestAccessTokenResult Tokens { get; set; }
		/// <summary>
		/// Root of the OAuth endpoints (oauth/request_token, oauth/authorize, oauth/access_token).
		/// </summary>
		public string AuthUrl { get; set; }
		/// <summary>
		/// Root of the posting endpoints.
		/// </summary>
		public string UploadUrl { get; set; }

		protected RESTBase(string consumerKey, string consumerKeySecret)
		{
			ConsumerKey = consumerKey;
			ConsumerKeySecret = consumerKeySecret;
		}

		public abstract bool Post(byte[] imageData, string fileName, string oauth, string oauth_secret, string mimeType, string message);

		public abstract bool Post(byte[] imageData, string fileName, string mimeType, string message);

		public abstract RequestTokenResult PrepareForAuth(Activity activity, int width, int height);

		/// <summary>
		/// Gets a request token for a Pin sign-in (callback "oob") and the Url of its sign-in page.
		/// When the service refuses, the tokens stay null.
		/// </summary>
		public RequestTokenResult PrepareForAuth()
		{
			RestClient client = new RestClient(AuthUrl);
			client.Authenticator = OAuth1Authenticator.ForRequestToken(ConsumerKey, ConsumerKeySecret, "oob");
			IRestResponse response = client.Execute(new RestRequest("oauth/request_token", Method.POST));
			var result = new RequestTokenResult();
			if (response.StatusCode == System.Net.HttpStatusCode.OK)
			{
				var values = HttpUtility.ParseQueryString(response.Content);
				result.Oauth_token = values["oauth_token"];
				result.Oauth_token_secret = values["oauth_token_secret"];
			}
			result.Url = AuthUrl.TrimEnd('/') + "/oauth/authorize?oauth_token=" + HttpUtility.UrlEncode(result.Oauth_token ?? "");
			return result;
		}

		/// <summary>
		/// Trades the request token pair and the Pin for the access token pair, sets Tokens and
		/// raises OnGetTokenCompleted.
		/// </summary>
		public void GetToken(string token, string secret, string pin)
		{
			RestClient client = new RestClient(AuthUrl);
			client.Authenticator = OAuth1Authenticator.ForAccessToken(ConsumerKey, ConsumerKeySecret, token, secret, pin);
			IRestResponse response = client.Execute(new RestRequest("oauth/access_token", Method.POST));
			SharingStatus status = SharingStatus.FAILED;
			if (response.StatusCode == System.Net.HttpStatusCode.OK)
			{
				var values = HttpUtility.ParseQueryString(response.Content);
				Tokens = new RequestAccessTokenResult()
				{
					Oauth_token = values["oauth_token"],
					Oauth_token_secret = values["oauth_token_secret"]
				};
				status = SharingStatus.SUCCEED;
			}
			if (OnGetTokenCompleted != null) OnGetTokenCompleted(this, status);
		}
	}
}
