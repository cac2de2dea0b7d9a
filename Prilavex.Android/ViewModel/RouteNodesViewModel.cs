/*
 * A node chosen for a route being made, with the distance in km to the next chosen node.
 */
using Prilavex.Model;

namespace Prilavex.Android.ViewModel
{
	public class RouteNodesViewModel
	{
		public RouteNodes Node { get; set; }
		public float DistanceToNext { get; set; }
	}
}
