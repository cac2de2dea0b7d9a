/*
 * Runs a route update for one id on a background thread, then hands the follow-up to the UI
 * thread. DoInBackground calls the fragment's Update with the stored id. On any exception it logs
 * the message, sets Finish and cancels the task. OnPostExecute then runs AfterUpdate through the
 * fragment's activity.
 */
using System;
using Prilavex.Android.Fragments;
using Android.Util;

namespace Prilavex.Android.Helpers.Task
{
	public class MakeRouteUpdateTask : SuperAsyncTask<object, object, object>
	{
		private const string TAG = "MakeRouteUpdateTask";
		private readonly MakeRouteFragment fragment;
		private readonly int id;
		
		public MakeRouteUpdateTask (BaseFragment fragment, int id):base(fragment)
		{
			this.fragment = fragment as MakeRouteFragment;
			
			// Any fragment other than a MakeRouteFragment makes the cast yield null, so
			// construction fails with InvalidOperationException.
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
			this.id = id;
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {
				fragment.Update (id);								
			} catch (Exception ex) {
				Log.Error("MakeRouteTask", ex.Message);
				Finish = true;
				base.Cancel (true);
			}
			
			return null;
		}
	
		protected override void OnAfterExecute ()
		{
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			// RunOnUiThread makes AfterUpdate execute on the UI thread.
			fragment.Activity.RunOnUiThread (() => {						
				fragment.AfterUpdate ();
			});
		}
	}
}
