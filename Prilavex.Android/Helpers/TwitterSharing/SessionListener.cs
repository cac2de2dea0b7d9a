/*
 * Waits for the Facebook sign-in that a share started: once signed in, it keeps the session and
 * posts the route's link to the user's feed, raising OnSuccess or OnError with the result; a
 * failed sign-in raises OnError.
 */
using Android.App;
using Android.OS;
using Com.Facebook.Android;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class SessionListener : SessionEvents.IAuthListener, SessionEvents.ILogoutListener
	{
		public delegate void FacebookResult();
		public event FacebookResult OnError;
		public event FacebookResult OnSuccess;

		readonly Activity activity;
		readonly Com.Facebook.Android.Facebook facebook;
		readonly AsyncFacebookRunner runner;
		readonly string link;
		readonly string name;
		readonly string picture;
		readonly Java.Lang.Object state;

		public SessionListener(Activity activity, Com.Facebook.Android.Facebook facebook, AsyncFacebookRunner runner, string link, string name, string picture, Java.Lang.Object state)
		{
			this.activity = activity;
			this.facebook = facebook;
			this.runner = runner;
			this.link = link;
			this.name = name;
			this.picture = picture;
			this.state = state;
		}

		public void OnAuthSucceed()
		{
			SessionStore.SaveFacebook(facebook, activity);

			var parameters = new Bundle();
			parameters.PutString("link", link);
			parameters.PutString("description", link);
			parameters.PutString("name", name);
			parameters.PutString("picture", picture);

			var uploadListener = new SampleUploadListener();
			uploadListener.OnError += () => { if (OnError != null) OnError(); };
			uploadListener.OnSuccess += () => { if (OnSuccess != null) OnSuccess(); };
			runner.Request("me/feed", parameters, "POST", uploadListener, state);
		}

		public void OnAuthFail(string error)
		{
			if (OnError != null)
				OnError();
		}

		public void OnLogoutBegin()
		{
		}

		public void OnLogoutFinish()
		{
			SessionStore.ClearFacebook(activity);
		}
	}
}
