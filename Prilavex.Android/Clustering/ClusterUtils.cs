/*
 * Builds cell lookup keys and averages bucket points into centroids that record their point count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilavex.Model;

namespace Prilavex.Android.Clustering
{
	public class ClusterUtils
	{
		public ClusterUtils()
		{
		}
		public static void SetCentroidForAllBuckets(IEnumerable<Bucket> buckets)
		{
			foreach (Bucket b in buckets)
			{
				b.Centroid = ClusterUtils.GetCentroidFromCluster(b.Points);
			}
		}

		public static string GetId(int idx, int idy)
		{
			return idx + ";" + idy;
		}
		/// <summary>
		/// Returns null for an empty list; otherwise X is the mean latitude and Y the mean
		/// longitude, e.g. (52, 4) and (54, 6) give (53, 5) with Size 2.
		/// </summary>
		public static XY GetCentroidFromCluster(List<RouteNodes> list)
		{
			if (list.Count == 0)
			{
				return null;
			}

			var centroid = new XY(0, 0);
			foreach (RouteNodes p in list)
			{
				centroid.X += p.Latitude;
				centroid.Y += p.Longitude;
			}

			var SIZE = list.Count();
			centroid.X /= SIZE;
			centroid.Y /= SIZE;
			var newCentroid = new XY(centroid.X, centroid.Y);
			newCentroid.Size = SIZE;
			return newCentroid;
		}


	}
}
