/*
 * Removes one history entry by id through a HistoryFragment and then rebinds its history list. The
 * constructor rejects other fragment types, and DoInBackground passes parameter 0 as text to
 * RemoveHistoryViaWebService. OnPostExecute posts SetHistoryAdapter to the UI thread, and a
 * failure sets Finish and cancels the task.
 */
using System;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers.Task
{
	public class UpdateHistoryTask : SuperAsyncTask<object, object, object>
	{
		private readonly HistoryFragment fragment;
				
		public UpdateHistoryTask (BaseFragment fragment):base(fragment)
		{
			this.fragment = fragment as HistoryFragment;
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
		}
	
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {                
				string id = Convert.ToString(native_parms [0]);
				fragment.RemoveHistoryViaWebService (id);				
				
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
			
			fragment.Activity.RunOnUiThread (() => {
				fragment.SetHistoryAdapter ();
			});
		}
	}
}
