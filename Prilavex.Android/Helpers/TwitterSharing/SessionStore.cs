/*
 * Keeps the Facebook session and the Twitter access token in the app's preferences, so that a
 * later share needs no new sign-in.
 */
using Android.Content;
using Galnolio.SocialSharing.Engine;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public static class SessionStore
	{
		const string KEY = "social-session";
		const string FACEBOOK_TOKEN = "access_token";
		const string FACEBOOK_EXPIRES = "expires_in";
		const string TWITTER_TOKEN = "oauth_token";
		const string TWITTER_SECRET = "oauth_token_secret";

		public static bool SaveFacebook(Com.Facebook.Android.Facebook session, Context context)
		{
			var editor = context.GetSharedPreferences(KEY, FileCreationMode.Private).Edit();
			editor.PutString(FACEBOOK_TOKEN, session.AccessToken);
			editor.PutLong(FACEBOOK_EXPIRES, session.AccessExpires);
			return editor.Commit();
		}

		public static bool RestoreFacebook(Com.Facebook.Android.Facebook session, Context context)
		{
			var preferences = context.GetSharedPreferences(KEY, FileCreationMode.Private);
			session.SetAccessToken(preferences.GetString(FACEBOOK_TOKEN, null));
			session.SetAccessExpires(preferences.GetLong(FACEBOOK_EXPIRES, 0));
			return session.IsSessionValid;
		}

		public static void ClearFacebook(Context context)
		{
			var editor = context.GetSharedPreferences(KEY, FileCreationMode.Private).Edit();
			editor.Remove(FACEBOOK_TOKEN);
			editor.Remove(FACEBOOK_EXPIRES);
			editor.Commit();
		}

		public static bool SaveTwitter(RequestAccessTokenResult tokens, Context context)
		{
			var editor = context.GetSharedPreferences(KEY, FileCreationMode.Private).Edit();
			editor.PutString(TWITTER_TOKEN, tokens.Oauth_token);
			editor.PutString(TWITTER_SECRET, tokens.Oauth_token_secret);
			return editor.Commit();
		}

		/// <summary>The stored Twitter access token, or null when there is none.</summary>
		public static RequestAccessTokenResult RestoreTwitter(Context context)
		{
			var preferences = context.GetSharedPreferences(KEY, FileCreationMode.Private);
			string token = preferences.GetString(TWITTER_TOKEN, null);
			if (string.IsNullOrEmpty(token))
				return null;
			return new RequestAccessTokenResult { Oauth_token = token, Oauth_token_secret = preferences.GetString(TWITTER_SECRET, null) };
		}
	}
}
