/*
 * Downloads a route for a RouteInfoFragment and reports progress in quarter steps. DoInBackground
 * fetches the route details, then the POI list, then buys the route. OnPostExecute passes the
 * bought RouteDetail to AfterRouteDownload.
 */
using System;
using Java.Util;
using Prilavex.Android.Fragments;
using Android.Util;
using Prilavex.Model;
using Prilavex.Lib.Android;

namespace Prilavex.Android.Helpers.Task
{
    public class RouteDownloadTask : SuperAsyncTask<object, object, object>
    {
		private readonly RouteInfoFragment fragment;
		private readonly DataService dataService;
		private readonly string routeId;
		private RouteDetail routeDetail;
		
        public RouteDownloadTask(RouteInfoFragment fragment, DataService dataService, string routeId) : base(fragment)
        {
			this.fragment = fragment;
			this.dataService = dataService;
			this.routeId = routeId;
			if (dataService == null) {
				throw new InvalidOperationException();
			}
        }
 
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
		{	
			try {
				// Progress is set before each call and once at the end: 25, then 50, then 75, and
				// 100 only after BuyRoute returns.
				int percentage = 25;
				fragment.SetProgressValue (percentage);
				dataService.GetRouteDetails(routeId, false);
				
				percentage = percentage + 25;
				fragment.SetProgressValue (percentage);
				dataService.GetPOIList(routeId, false);
				
				percentage = percentage + 25;
				fragment.SetProgressValue (percentage);
				// Only BuyRoute's result is kept; if an earlier step throws, routeDetail stays
				// null for AfterRouteDownload.
				routeDetail = dataService.BuyRoute(routeId);
				
				percentage = percentage + 25;
				fragment.SetProgressValue (percentage);
			} catch (Exception ex) {
				// The failure is shown, and the route is not reported as downloaded.
				Cancel (ex);
			}
			return null;
        }

        protected override void OnPostExecute(Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			fragment.AfterRouteDownload(routeDetail);
        }
		
		protected override void OnAfterExecute ()
		{
		}
    }
}
