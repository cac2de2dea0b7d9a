/*
 * Marks the POI of a PoiInfoFragment as a favourite. DoInBackground calls SetFavourite only for
 * that fragment type. On failure the exception message is kept in CancelMessage, Finish is set and
 * the task is cancelled. OnPostExecute runs only the base step.
 */
using System;
using Android.Util;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers.Task
{
	public class PoiSetFavorite : SuperAsyncTask<object, object, object>
	{
		public PoiSetFavorite (BaseFragment fragment):base(fragment, Resource.Layout.action_btn_loader, Resource.Layout.action_btn_loader_inner)
		{						
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {				
				if (TaskFragment != null && TaskFragment is PoiInfoFragment) {
					((PoiInfoFragment)TaskFragment).SetFavourite ();
				}				
			} catch (Exception ex) {
				CancelMessage = ex.Message;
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
