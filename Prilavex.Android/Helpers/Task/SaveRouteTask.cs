/*
 * Saves a route built from a SaveRouteTaskModel and hands the new route id back to the fragment.
 * DoInBackground creates a Route with a fresh id from the data service, then a RouteDetail with
 * the same id that holds the route's nodes and polyline points. OnPostExecute passes the id as
 * text to OnPostRouteSave.
 */
using System;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Adapter;
using Prilavex.Android.ViewModel;
using Prilavex.Model;
using Prilavex.Lib.Android;
using Android.Util;
using System.Collections.Generic;

namespace Prilavex.Android.Helpers.Task
{
	public class SaveRouteTask : SuperAsyncTask<object, object, object>
	{
		private readonly MakeRouteFragment _fragment;
		
		public SaveRouteTask (MakeRouteFragment fragment):base(fragment)
		{
			_fragment = fragment;
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			var model = native_parms[0] as SaveRouteTaskModel;
			// Without a model nothing is stored and the task result is null.
			if (model == null) {
				return null;
			}

			Route route = new Route ();
			RouteDetail routeDetail = new RouteDetail ();

			// CurrentRoute and Polylines must be non-null. An empty node list leaves the start
			// coordinates and both distances unset.
			if (model.CurrentRoute.Count > 0) {
				route.StartLat = model.CurrentRoute [0].Node.Latitude;
				route.StartLon = model.CurrentRoute [0].Node.Longitude;
				// Rounded to whole units before it becomes text, so 1234.6 gives "1235".
				// Math.Round's default sends a .5 tie to the even neighbour, so 1234.5 gives
				// "1234".
				route.Distance = Math.Round (model.Distance, 0).ToString ();
				routeDetail.Distance = route.Distance;
			}

			var routeId = _fragment.DataService.GetNewId ();
			route.RouteId = routeId;
			route.IsBought = true;
			route.Local = 1;
			route.Title = model.Name;
			route.Description = model.Description;
			// The route is added before its detail, and both carry the same routeId.
			_fragment.DataService.AddRoute (route);

			routeDetail.RouteId = routeId;
			routeDetail.SpecialPoints = new List<SpecialNodeLocation> ();
			routeDetail.Pictures = new List<string> ();
			routeDetail.PicturesRetina = new List<string> ();
			routeDetail.RoutePoints = new List<NodeLocation> ();
			routeDetail.IsBought = true;
			routeDetail.Title = model.Name;
			routeDetail.Description = model.Description;

			// Adds one special point per node, in route order, with the distance to the next node
			// stored as text.
			foreach (var t in model.CurrentRoute) {
				routeDetail.SpecialPoints.Add (new SpecialNodeLocation {
					Title = t.Node.Title,
					DistanceToNextnode = t.DistanceToNext.ToString (),
					Latitude = t.Node.Latitude,
					Longitude = t.Node.Longitude
				});
			}

			// Route points take only each step's start position, in polyline order and then step
			// order.
			foreach (var polyline in model.Polylines) {
				foreach (var t in polyline.Steps) {
					routeDetail.RoutePoints.Add (new NodeLocation {
						Latitude = t.StartLatitude,
						Longitude = t.StartLongitude,
						RouteID = routeId
					});
				}
			}

			_fragment.DataService.AddRouteDetail (routeDetail);
			return routeId;
		}
	
		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			_fragment.OnPostRouteSave (Convert.ToString (result));
		}
	
		protected override void OnAfterExecute ()
		{
		}
	}
}
