/*
 * Carries the inputs of SaveRouteTask: the route's nodes, the polylines, the total distance, and a
 * name and description. It derives from Java.Lang.Object so it can travel in the task's parameter
 * array, where SaveRouteTask reads it as parameter 0.
 */
using System;
using System.Collections.Generic;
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

namespace Prilavex.Android.Helpers.Task
{
	public class SaveRouteTaskModel : Java.Lang.Object
	{
		public SaveRouteTaskModel ()
		{
		}

		public List<RouteNodesViewModel> CurrentRoute {
			get;
			set;
		}

		public List<PolylineViewModel> Polylines {
			get;
			set;
		}

		public double Distance {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public string Description {
			get;
			set;
		}
	}
}
