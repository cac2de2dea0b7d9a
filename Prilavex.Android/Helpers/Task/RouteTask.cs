/*
 * Builds direction steps from stored adjacent route nodes and asks a MakeRouteFragment to draw
 * them. DoInBackground looks up the node list for a route, picks the entry for one node and turns
 * its adjacent nodes into numbered DirectionSteps. OnPostExecute passes them, with firstId and
 * lastId unchanged, to DrawPolyline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using Prilavex.Android.Fragments;
using Prilavex.Model;
using Prilavex.Android.ViewModel;

namespace Prilavex.Android.Helpers.Task
{
	public class RouteTask : SuperAsyncTask<object, object, object>
	{
		private readonly MakeRouteFragment fragment;
		private readonly int firstId;
		private readonly int lastId;
		private DirectionSteps directionSteps;
		
		public RouteTask (BaseFragment fragment, int firstId, int lastId):base(fragment)
		{
			this.fragment = fragment as MakeRouteFragment;			
			this.firstId = firstId;
			this.lastId = lastId;
			
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
		}
	
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			try {
				// Created before any lookup, so DrawPolyline still gets an object when nothing
				// matches or an exception is caught; it then holds only what it was created with.
				directionSteps = new DirectionSteps();
				
				// Parameter 0 is the route id, and parameter 1 is the id of the node whose
				// adjacent nodes become the steps.
				var routeId = native_parms[0].ToString();
				var lastRouteNodeId = native_parms[1].ToString();
				
				List<AdjacentNode> adjacentNodesList = fragment.DataService.GetAdjacentRouteNodes(routeId, false);
				if ((adjacentNodesList != null) && (adjacentNodesList.Count > 0)) {
					// Only the first entry with that node id is used.
					var node = adjacentNodesList.FirstOrDefault (x => x.NodeID == lastRouteNodeId);
					if (node != null) {
						directionSteps.TotalDistance = node.Distance;
						var steps = new List<DirectionStep>();
						var index = 1;
						foreach(var t in node.AdjacentNodes)
						{
							var directionStep = new DirectionStep ();
							// Numbering starts at 1, so three adjacent nodes give steps 1, 2 and
							// 3, each starting at that node's coordinates.
							directionStep.Index = index++;
							directionStep.StartLatitude = t.Latitude;
							directionStep.StartLongitude = t.Longitude;
							steps.Add(directionStep);
						}
						directionSteps.Steps = steps;
					}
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
			fragment.DrawPolyline (directionSteps, firstId, lastId);
		}	
	}
}
