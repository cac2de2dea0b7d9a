/*
 * Posts text and images to the service's REST API for a user, and runs the web sign-in that gets
 * that user's tokens. Text-only and image-only posts go through RestSharp asynchronously with
 * OAuth 1 signing. Text-with-image builds a multipart body by hand and sends it synchronously,
 * using an authorization header from Manager. Every Post overload returns true at once, and the
 * real outcome arrives through OnPostCompleted. PrepareForAuth opens a TwitterPopup on the UI
 * thread, and FirstAuthorizationStepCompleted turns its result into OnPrepareForAuthCompleted or a
 * GetToken call with the collected Pin.
 */
using System;
using Android.App;
using RestSharp;
using RestSharp.Authenticators;
using Galnolio.SocialSharing.Engine;

namespace Galnolio.SocialSharing.Twitter
{
	/// <summary>
	/// Implements the presenter to share on twitter  
	/// </summary>
	public class TwitterSharing : RESTBase
	{
		/// <summary>
		/// Set by PrepareForAuth and read again when the popup finishes, so its token pair can be
		/// passed to GetToken together with the Pin.
		/// </summary>
		private RequestTokenResult requestTokenResult;
		/// <summary>
		/// Created on the UI thread; FirstAuthorizationStepCompleted reads its Pin and dismisses it.
		/// </summary>
		private TwitterPopup popupWindow;
		/// <summary>
		/// Kept so the popup callback can run Dismiss through RunOnUiThread.
		/// </summary>
		private Activity activity;
		/// <summary>
		/// Resource paths relative to UploadUrl; the multipart path joins UploadUrl and
		/// strResourceMedia into one full URL.
		/// </summary>
		private string strResourceMedia,strResourceStatus;
		/// <summary>
		/// Manage the event PostCompleted
		/// </summary>
		public event PostCompleted OnPostCompleted;
		/// <summary>
		/// Manage the event PrepareForAuthCompleted
		/// </summary>
		public event PrepareForAuthCompleted OnPrepareForAuthCompleted;
		/// <summary>
		/// Gets or sets the user agent.
		/// </summary>
		/// <value>The user agent.</value>
        public string UserAgent { get; set; }
		/// <summary>
		/// Gets the PIN.
		/// </summary>
		/// <value>The PIN.</value>
		public string Pin { get; private set; }
		/// <summary>
		/// Initializes a new instance of the <see cref="Galnolio.SocialSharing.Twitter.TwitterSharing"/> class.
		/// </summary>
		/// <param name="consumerKey">Consumer key.</param>
		/// <param name="consumerKeySecret">Consumer key secret.</param>
		public TwitterSharing (string consumerKey, string consumerKeySecret):base(consumerKey,consumerKeySecret)
		{
			// Only the hand-built multipart upload sends this; the RestSharp paths don't set a
			// user agent.
			UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.17 (KHTML, like Gecko) Chrome/24.0.1312.57 Safari/537.17";
			strResourceMedia = "statuses/update_with_media.json";
			strResourceStatus = "statuses/update.json";
			AuthUrl= Environment.GetEnvironmentVariable("TWITTER_API_URL") ?? @"https://api.twitter.com";
			UploadUrl = AuthUrl + @"/1.1/";

		}


		/// <summary>
		/// Post the specified imageData, fileName and mimeType.
		/// </summary>
		/// <returns>The post.</returns>
		/// <param name="imageData">Image data.</param>
		/// <param name="fileName">File name.</param>
		/// <param name="mimeType">MIME type.</param>
		public bool Post(byte[] imageData, string fileName, string mimeType)
		{

			RestClient client = new RestClient(UploadUrl);
			// Each call builds a new client signed with the consumer pair and the current Tokens,
			// so Tokens must already hold the user's access token pair.
			client.Authenticator = OAuth1Authenticator.ForProtectedResource(ConsumerKey, ConsumerKeySecret, Tokens.Oauth_token, Tokens.Oauth_token_secret);
			var request = new RestRequest(Method.POST);    
			request.DateFormat = DataFormat.Json.ToString();
			request.RequestFormat = DataFormat.Json;
			request.Resource = strResourceMedia;
			// The image goes in a file part named media[], which RestSharp sends as a multipart
			// form; no status text is attached.
			request.AddFile("media[]",imageData,fileName,mimeType);

			// The lambda runs when the response arrives, after Post has returned. Only HTTP 200
			// counts as success, and any other status is reported as FAILED.
			client.ExecuteAsyncPost(request,(res,callback) => 
			{
				if (res.StatusCode != System.Net.HttpStatusCode.OK)
				{
					if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.FAILED);
				}
				else
				{
					if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.SUCCEED);
				}
			},"POST");

			// Always true, whatever happens to the request; callers must listen to OnPostCompleted
			// for the outcome.
			return true;

		}
		/// <summary>
		/// Post the specified imageData, fileName, oauth, oauth_secret and mimeType.
		/// </summary>
		/// <returns>The post.</returns>
		/// <param name="imageData">Image data.</param>
		/// <param name="fileName">File name.</param>
		/// <param name="oauth">Oauth.</param>
		/// <param name="oauth_secret">Oauth secret.</param>
		/// <param name="mimeType">MIME type.</param>
		public bool Post(byte[] imageData, string fileName, string oauth, string oauth_secret, string mimeType)
		{
			// Replaces the stored Tokens, so later overloads without token arguments keep using
			// this pair.
			Tokens = new RequestAccessTokenResult()
			{
				Oauth_token = oauth,
				Oauth_token_secret = oauth_secret
			};
			return Post(imageData, fileName, mimeType);
		}
		/// <summary>
		/// Post the specified message.
		/// </summary>
		/// <returns>The post.</returns>
		/// <param name="message">Message.</param>
		public bool Post(string message)
		{
			RestClient client = new RestClient(UploadUrl);
			client.Authenticator = OAuth1Authenticator.ForProtectedResource(ConsumerKey, ConsumerKeySecret, Tokens.Oauth_token, Tokens.Oauth_token_secret);
			var request = new RestRequest(Method.POST);    
			request.DateFormat = DataFormat.Json.ToString();
			request.RequestFormat = DataFormat.Json;
			request.Resource = strResourceStatus;
			request.AddParameter("status",message);
			


			client.ExecuteAsyncPost(request,(res,callback) => 
			{
				
				
				
				// A duplicate rejection comes back as non-OK: an error body containing both "code"
				// and "187", as in an error object with code 187, reports DUPLICATE instead of
				// FAILED. A success is never taken for a duplicate.
				if (res.StatusCode != System.Net.HttpStatusCode.OK && res.Content.Contains("code") && res.Content.Contains("187"))
				{
					if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.DUPLICATE);
				}
				else if (res.StatusCode != System.Net.HttpStatusCode.OK)
				{
					if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.FAILED);
				}
				else
				{
					if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.SUCCEED);
				}
			},"POST");
			
			return true;
		}

		/// <summary>
		/// Post the specified oauth, oauth_secret and message.
		/// </summary>
		/// <returns>The post.</returns>
		/// <param name="oauth">Oauth.</param>
		/// <param name="oauth_secret">Oauth secret.</param>
		/// <param name="message">Message.</param>
		public bool Post(string oauth, string oauth_secret, string message)
		{
			Tokens = new RequestAccessTokenResult()
			{
				Oauth_token = oauth,
				Oauth_token_secret = oauth_secret
			};
			return Post(message);
		}




		/// <summary>
		/// Post the specified imageData, fileName, oauth, oauth_secret, mimeType and status.
		/// </summary>
		/// <returns>The post.</returns>
		/// <param name="imageData">Image data.</param>
		/// <param name="fileName">File name.</param>
		/// <param name="oauth">Oauth.</param>
		/// <param name="oauth_secret">Oauth secret.</param>
		/// <param name="mimeType">MIME type.</param>
		/// <param name="message">Message.</param>
		public override bool Post(byte[] imageData, string fileName, string oauth, string oauth_secret, string mimeType ,string message)
		{
			Tokens = new RequestAccessTokenResult()
			{
				Oauth_token = oauth,
				Oauth_token_secret = oauth_secret
			};
			return Post(imageData, fileName,mimeType,message);
		}

		/// <summary>
		/// Post the specified imageData, fileName, oauth, oauth_secret, mimeType and status.
		/// </summary>
		/// <returns>The post.</returns>
		/// <param name="imageData">Image data.</param>
		/// <param name="fileName">File name.</param>
		/// <param name="mimeType">MIME type.</param>
		/// <param name="message">Message.</param>
		public override bool Post(byte[] imageData, string fileName, string mimeType, string message)
		{
			// Unlike the RestSharp overloads, this one is synchronous: it blocks on the request
			// stream and the response, and OnPostCompleted fires before it returns. Manager
			// receives the four OAuth values under these keys to build the header.
			Manager manager = new Manager();
			manager["consumer_key"] = ConsumerKey;
			manager["consumer_secret"] = ConsumerKeySecret;
			manager["token"] = Tokens.Oauth_token;
			manager["token_secret"] = Tokens.Oauth_token_secret;
			// The header is signed for this exact URL and method, so both must match what the
			// request below sends.
			string url = UploadUrl+strResourceMedia;
			string authHeader = 
				manager.GenerateAuthzHeader(url, "POST");

			System.Net.HttpWebRequest request = 
				(System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
			request.UserAgent = UserAgent;
			request.Method = "POST";
			request.KeepAlive = false;
			request.PreAuthenticate = true;
			request.AllowWriteStreamBuffering = true;
			request.Headers.Add("Authorization", authHeader);


            //Add Parameters
			string boundary = GetMultipartBoundary();
			// Each part starts with -- plus the boundary. The body ends with CRLF, --boundary--
			// and CRLF, and that leading CRLF also terminates the image bytes.
			string beginBoundary = "--" + boundary;
			string lastBoundary = "\r\n" + beginBoundary + "--\r\n";
			string fileHeader = string.Format(
				"Content-Disposition: file; name=\"media[]\"; filename=\"{0}\"",fileName);

			// All text parts, including the message, are turned into bytes with UTF-8, as the
			// service reads them; the image bytes are written unencoded.
			System.Text.Encoding utf8 = System.Text.Encoding.UTF8;

			var sb = new System.Text.StringBuilder();
			sb.Append(beginBoundary + "\r\n"
			          + "Content-Disposition: form-data; name=\"status\"\r\n\r\n");
			sb.Append(message + "\r\n");
			// Second part: headers for the image, ending with a blank line after which the raw
			// bytes follow.
			sb.Append(beginBoundary + "\r\n");
			sb.Append(fileHeader + "\r\n");
			sb.Append(string.Format("Content-Type: {0}\r\n", mimeType));
			sb.Append("\r\n");


			// Sends the body at once instead of waiting for a 100 Continue reply.
			request.ServicePoint.Expect100Continue = false;
			// The boundary here must equal the one written into the body, or the parts cannot be
			// split apart.
			request.ContentType = "multipart/form-data; boundary=" + boundary;

			// Write order is fixed: text parts, then image bytes, then the closing boundary.
			// Disposing the stream ends the body before GetResponse is called.
			using(System.IO.Stream reqStream = request.GetRequestStream ())
			{
				byte[] multipartFormData = utf8.GetBytes (sb.ToString());
				reqStream.Write (multipartFormData, 0, multipartFormData.Length);

				//Write the contents of the file
				reqStream.Write(imageData, 0, imageData.Length);
				multipartFormData = utf8.GetBytes(lastBoundary);
				reqStream.Write(multipartFormData, 0, multipartFormData.Length);
			}

			// GetResponse throws for error statuses and network failures, so any exception becomes
			// FAILED, and reaching the using block means success. No DUPLICATE check is made on
			// this path.
			try
			{
				using(System.Net.HttpWebResponse httpresponse = 
				      (System.Net.HttpWebResponse)request.GetResponse()) 
				{
					if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.SUCCEED);
				}
			} 
			catch (Exception)
			{
				if (OnPostCompleted != null) OnPostCompleted(this,SharingStatus.FAILED);
			}

			return true;
		}
		/// <summary>
		/// Prepare for auth.
		/// </summary>
		/// <returns>The for auth.</returns>
		/// <param name="activity">Activity.</param>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		public override RequestTokenResult PrepareForAuth(Activity activity,int width,int height ){
			// Gets the request token and sign-in Url from the parameterless PrepareForAuth and
			// keeps them for the popup callback. It returns before the user signs in; the result
			// arrives later through OnPrepareForAuthCompleted or GetToken.
			requestTokenResult = PrepareForAuth();

			this.activity = activity;
			activity.RunOnUiThread(()=>
			                       {
				popupWindow = new TwitterPopup(activity, FirstAuthorizationStepCompleted, requestTokenResult.Url,width,height);
				
			});

			return requestTokenResult;
		}


		/// <summary>
		/// Firsts the authorization step completed.
		/// </summary>
		/// <param name="error">Error.</param>
		private void FirstAuthorizationStepCompleted(string error) {
			// Called by the popup when sign-in ends; the Pin is copied before the popup is
			// dismissed on the UI thread.
			Pin = popupWindow.Pin;
			activity.RunOnUiThread(()=>
			                       {
				if (popupWindow!=null)
				popupWindow.Dismiss();
			});
			// LOGIN_ERROR is reported as INTERRUPTED and ERROR as FAILED. Any other value, null
			// included, counts as success and passes the stored request token pair and the Pin to
			// GetToken.
			switch (error)
			{
			case "LOGIN_ERROR":
				if (OnPrepareForAuthCompleted != null) {
					OnPrepareForAuthCompleted(this,SharingStatus.INTERRUPTED);
				}
				break;
			case "ERROR":
				if (OnPrepareForAuthCompleted != null) {
					OnPrepareForAuthCompleted(this,SharingStatus.FAILED);
				}
				break;
			default:
				GetToken(requestTokenResult.Oauth_token,requestTokenResult.Oauth_token_secret,Pin);
				break;
			}


		}


		/// <summary>
		/// Gets the multipart boundary.
		/// </summary>
		/// <returns>The multipart boundary.</returns>
		private string GetMultipartBoundary()
		{
			// A Guid string has groups of 8, 4, 4, 4 and 12 hex digits. Substring(18) plus dash
			// removal keeps the last 16 digits, giving a 28-character boundary of six tildes, 16
			// hex digits and six tildes.
			return "~~~~~~" + Guid.NewGuid().ToString().Substring(18).Replace("-", string.Empty) + "~~~~~~";
		}
	}





}
