/*
 * Runs the Remove step of a RouteListFragment. The constructor rejects other fragment types with
 * InvalidOperationException, and DoInBackground calls Remove. A failure sets Finish and cancels
 * the task. OnPostExecute runs only the base step.
 */
using System;
using Prilavex.Android.Fragments;
using Android.Widget;

namespace Prilavex.Android.Helpers.Task
{
	public class RouteListRemoveRoutesTask : SuperAsyncTask<object, object, object>
	{
		private readonly RouteListFragment fragment;
				
		public RouteListRemoveRoutesTask (BaseFragment fragment):base(fragment)
		{
			this.fragment = fragment as RouteListFragment;
			
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
		}
		
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {			    
				fragment.Remove ();	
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
