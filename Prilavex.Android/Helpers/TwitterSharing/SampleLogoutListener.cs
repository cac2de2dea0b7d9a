/*
 * Implements the SessionEvents logout listener with callbacks that take no action when logout
 * begins or finishes.
 */
using Android.Views;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class SampleLogoutListener : SessionEvents.ILogoutListener
	{
		private View _parent;

		public SampleLogoutListener(View parent)
		{
			_parent = parent;
		}

		public void OnLogoutBegin()
		{

		}

		public void OnLogoutFinish()
		{
			
		}
	}
}
