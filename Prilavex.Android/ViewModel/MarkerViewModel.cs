/*
 * A route node as a marker of the make-route map: enabled when it has adjacent nodes, with the
 * marker and bitmap shown for each state and the adjacent nodes once they are fetched.
 */
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Prilavex.Model;

namespace Prilavex.Android.ViewModel
{
	public class MarkerViewModel
	{
		public int Id { get; set; }
		public string NodeId { get; set; }
		public string Title { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public bool Enabled { get; set; }
		public bool IsClustered { get; set; }
		public Marker EnabledMarker { get; set; }
		public Marker DisabledMarker { get; set; }
		public Bitmap EnabledBitmap { get; set; }
		public Bitmap DisabledBitmap { get; set; }
		public List<AdjacentNode> AdjacentNode { get; set; }

		public override string ToString()
		{
			return string.Format("{0} {1} ({2}, {3})", Id, Title, Latitude, Longitude);
		}
	}
}
