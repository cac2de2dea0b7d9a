/*
 * Loads data for a RouteNameFragment. DoInBackground calls LoadData only when the fragment has
 * that type, and a failure sets Finish and cancels the task. OnPostExecute runs only the base step
 * and makes no callback to the fragment.
 */
using System;
using Android.Util;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers.Task
{
	public class RouteNameTask : SuperAsyncTask<object, object, object>
	{
		public RouteNameTask (BaseFragment fragment):base(fragment, Resource.Layout.action_btn_loader, Resource.Layout.action_btn_loader_inner)
		{						
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {				
				if (TaskFragment != null && TaskFragment is RouteNameFragment) {
					((RouteNameFragment)TaskFragment).LoadData ();
				}				
			} catch (Exception ex) {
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
