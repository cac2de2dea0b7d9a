/*
 * Rebuilds the map of a MakeRouteFragment for the given bounds. The constructor accepts only that
 * fragment type, and DoInBackground calls InitializeMap with the stored bounds. A failure is
 * logged, sets Finish and cancels the task. OnPostExecute adds nothing beyond the base step.
 */
using System;
using Prilavex.Android.Fragments;
using Android.Util;
using Android.Gms.Maps.Model;

namespace Prilavex.Android.Helpers.Task
{
	public class MakeRouteRedrawTask : SuperAsyncTask<object, object, object>
	{
		private const string TAG = "MakeRouteRedrawTask";
		private readonly MakeRouteFragment fragment;
		private readonly LatLngBounds bounds;
		
		public MakeRouteRedrawTask (BaseFragment fragment, LatLngBounds bounds):base(fragment)
		{
			this.fragment = fragment as MakeRouteFragment;
			this.bounds = bounds;
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {
				fragment.InitializeMap (bounds);								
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
		}
	}
}
