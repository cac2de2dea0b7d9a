/*
 * Loads routes into an AllRouteListFragment on a background thread, sorted by length or by price,
 * and then has the fragment set its adapter. The constructor only accepts an AllRouteListFragment
 * and throws InvalidOperationException for any other fragment. A failure while loading marks the
 * task finished and cancels it.
 */
using System;
using Android.Widget;
using Prilavex.Android.Helpers.ControllsModel;
using Prilavex.Android.Fragments;
using Android.Net;
using Prilavex.Android.Helpers;
using Prilavex.Model;
using JavaLang = Java.Lang;
using Android.Views;
using Android.OS;

namespace Prilavex.Android.Helpers.Task
{
    public class AllRoutesTask : SuperAsyncTask<object,object,object>
    {
		private readonly AllRouteListFragment.AllRouteListFragmentType type;
		private readonly AllRouteListFragment fragment;

		public AllRoutesTask(BaseFragment fragment, AllRouteListFragment.AllRouteListFragmentType type)
			: base(fragment)
        {
			this.fragment = fragment as AllRouteListFragment;
			if (this.fragment == null)
			{
				throw new InvalidOperationException();
			}
			this.type = type;
        }

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
        {
            try
            {
                // A type other than LENGTH or PRICE loads nothing, but the adapter is still set
                // afterwards.
                switch (type)
				{
				    case AllRouteListFragment.AllRouteListFragmentType.LENGTH:
			    	    fragment.LoadRoutesByLength();
			    	    break;
				    case AllRouteListFragment.AllRouteListFragmentType.PRICE:
			    	    fragment.LoadRoutesByPrice();
				    	break;
				}
            }
            catch (System.Exception)
            {
                // Cancelling an AsyncTask makes Android call OnCancelled instead of OnPostExecute,
                // so SetRoutesAdapter does not run after a failed load.
                Finish = true;
                this.Cancel(true);
            }
            return null;
        }

        /// <summary>
        /// OnPostExecute runs on the UI thread, so the fragment can bind its adapter directly after
        /// the base handling.
        /// </summary>
        protected override void OnPostExecute(JavaLang.Object result)
        {
            base.OnPostExecute(result);
			fragment.SetRoutesAdapter();
        }

        protected override void OnAfterExecute()
        {
        }
    }
}
