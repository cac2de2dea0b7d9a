/*
 * Loads route data for a RouteInfoFragment and passes its success flag to AfterLoadData on the UI
 * thread. DoInBackground returns the flag from LoadData as the task result, and OnPostExecute
 * converts that result back to a bool before posting the callback.
 */
using System;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers.Task
{	
	public class RouteInfoGetRoutesTask : SuperAsyncTask<object, object, object>
	{		
		public RouteInfoGetRoutesTask (BaseFragment fragment):base(fragment, Resource.Layout.action_btn_loader, Resource.Layout.action_btn_loader_inner)
		{
			
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			// Stays false when the fragment has another type or LoadData throws.
			bool res = false;
			try {				
				if (TaskFragment != null && TaskFragment is RouteInfoFragment) {
					res = ((RouteInfoFragment)TaskFragment).LoadData ();
				}				
			} catch (Exception ex) {
				Finish = true;
				base.Cancel (true);
			}
			
			return res;
		}
	
		protected override void OnAfterExecute ()
		{
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			bool res = Convert.ToBoolean(result);
			
			((RouteInfoFragment)TaskFragment).Activity.RunOnUiThread (() => {							
				((RouteInfoFragment)TaskFragment).AfterLoadData (res);															
			});
		}
	}
}
