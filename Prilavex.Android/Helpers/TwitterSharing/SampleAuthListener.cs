/*
 * Listens for SessionEvents authentication results and logs the same info message whether
 * authentication succeeds or fails.
 */
using Android.Util;
using Android.Views;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class SampleAuthListener : SessionEvents.IAuthListener
	{
		private View _parent;

		public SampleAuthListener(View parent)
		{
			_parent = parent;
		}

		public void OnAuthSucceed()
		{
			Log.Info("_____ fb auth listener", "sample auth listener");
		}

		public void OnAuthFail(string error)
		{
			Log.Info("_____ fb auth listener", "sample auth listener");
		}
	}
}
