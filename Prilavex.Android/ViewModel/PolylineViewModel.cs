/*
 * A drawn leg of a route being made: the line between two nodes and the steps it follows.
 */
using System.Collections.Generic;
using Android.Gms.Maps.Model;

namespace Prilavex.Android.ViewModel
{
	public class PolylineViewModel
	{
		public int IdNode1 { get; set; }
		public int IdNode2 { get; set; }
		public Polyline Line { get; set; }
		public List<DirectionStep> Steps { get; set; }
	}
}
