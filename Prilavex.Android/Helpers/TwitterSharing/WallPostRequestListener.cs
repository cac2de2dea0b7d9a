/*
 * Hears the answer to the request for a wall post that was just made, and logs it.
 */
using Android.App;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class WallPostRequestListener : BaseRequestListener
	{
		private View _parent;
		private Activity _activity;

		public WallPostRequestListener(View parent, Activity activity)
		{
			_parent = parent;
			_activity = activity;
		}

		public override void OnComplete(string response, Object state)
		{
			Log.Debug("Facebook", "Got response: " + response);
		}
	}
}
