/*
 * Holds the route points of one grid cell, identified by its cell indices and the matching lookup
 * key.
 */
using System.Collections.Generic;
using Prilavex.Model;
using Android.Gms.Maps.Model;

namespace Prilavex.Android.Clustering
{
	public class Bucket
	{
		private bool _IsUsed;
		public Bucket(int idx, int idy)
		{
			IsUsed = true;
			Centroid = null;
			Points = new List<RouteNodes>();
			Idx = idx;
			Idy = idy;
			Id = ClusterUtils.GetId(idx, idy);
		}

		public string Id { get; private set; }
		public List<RouteNodes> Points { get; private set; }
		public XY Centroid { get; set; }
		public int Idx { get; private set; }
		public int Idy { get; private set; }
		/// <summary>
		/// Reports false until a centroid is assigned, so a freshly created bucket is not emitted
		/// before SetCentroidForAllBuckets runs.
		/// </summary>
		public bool IsUsed {
			get { return this._IsUsed && Centroid != null; }
			set { this._IsUsed = value; }
		}
	}
}
