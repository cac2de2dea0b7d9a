/*
 * Removes one favourite route or POI from a FavouritesFragment and refreshes the matching list.
 * The option given at construction picks both the remove call in DoInBackground and the adapter
 * refreshed on the UI thread in OnPostExecute. A failure stores its message in CancelMessage, sets
 * Finish and cancels the task.
 */
using System;
using Prilavex.Android.Fragments;
using Android.Util;

namespace Prilavex.Android.Helpers.Task
{
	public class UpdateFavouritesTask : SuperAsyncTask<object, object, object>
	{
		private readonly FavouritesTaskEnum option;
		private readonly FavouritesFragment fragment;
		
		public UpdateFavouritesTask (BaseFragment fragment, FavouritesTaskEnum option):base(fragment)
		{
			this.fragment = fragment as FavouritesFragment;
			this.option = option;
			
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
		}
		
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{	
			try {
				// Parameter 0 is the numeric id of the favourite to remove.
				int id = Convert.ToInt32(native_parms[0]);
				
				// An option matching neither case removes nothing, and the matching switch in
				// OnPostExecute refreshes nothing.
				switch (option) {
					case FavouritesTaskEnum.ROUTES:
					fragment.RemoveFavoriteRoute (id);
					break;
		
					case FavouritesTaskEnum.POIS:
						fragment.RemoveFavoritePoi(id);
						break;					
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
			
			switch (option) {
				case FavouritesTaskEnum.ROUTES:
					fragment.Activity.RunOnUiThread (() => {						
						fragment.RefreshRouteAdapter ();
					});
					break;
		
				case FavouritesTaskEnum.POIS:
					fragment.Activity.RunOnUiThread (() => {						
						fragment.RefreshPoiAdapter ();
					});
					break;					
			}
		}
		
	}
}
