/*
 * Runs when the Facebook feed dialog completes and reads post_id from the result bundle. If
 * post_id is present, it is logged and requested through the async runner, and
 * WallPostRequestListener handles the reply. If it is absent, the listener only logs that no post
 * was made.
 */
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Com.Facebook.Android;
using Prilavex.Android.Helpers.TwitterSharing;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class SampleDialogListener : BaseDialogListener
	{
		private View _parent;
		private AsyncFacebookRunner _mAsyncRunner;
		private Activity _activity;

		public SampleDialogListener(View parent, AsyncFacebookRunner mAsyncRunner, Activity activity)
		{
			_parent = parent;
			_mAsyncRunner = mAsyncRunner;
			_activity = activity;
		}

		public override void OnComplete(Bundle values)
		{
			string postId = values.GetString("post_id");
			if (postId != null)
			{
				Log.Debug("Facebook", "Dialog Success! post_id=" + postId);
				_mAsyncRunner.Request(postId, new WallPostRequestListener(_parent, _activity));
			}
			else
			{
				Log.Debug("Facebook", "No wall post made");
			}
		}
	}
}
