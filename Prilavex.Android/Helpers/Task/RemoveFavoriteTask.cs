/*
 * Removes a favourite through the fragment that started the task, which may be a RouteInfoFragment
 * or a MoreInfoFragment. Each type is checked separately and gets its own RemoveFavorite call, and
 * a fragment of neither type does nothing. A failure sets Finish and cancels the task.
 * OnPostExecute runs only the base step.
 */
using System;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers.Task
{
	public class RemoveFavoriteTask : SuperAsyncTask<object, object, object>
	{		
		public RemoveFavoriteTask (BaseFragment fragment):base(fragment, Resource.Layout.layout_route_info, Resource.Layout.action_btn_loader_inner)
		{
			
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {				
				if (TaskFragment != null && TaskFragment is RouteInfoFragment) {
					((RouteInfoFragment)TaskFragment).RemoveFavorite ();
				}
				if (TaskFragment != null && TaskFragment is MoreInfoFragment) {
					((MoreInfoFragment)TaskFragment).RemoveFavorite ();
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
