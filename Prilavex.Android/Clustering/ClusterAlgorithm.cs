/*
 * Base for clustering strategies: subclasses fill the shared bucket dictionary, keyed by cell id,
 * and return one centroid per cluster.
 */
using System.Collections.Generic;
using Prilavex.Model;

namespace Prilavex.Android.Clustering
{
	public abstract class ClusterAlgorithm
	{
		public ClusterAlgorithm()
		{
			this.BucketsLookup = new Dictionary<string, Bucket>();
		}
		public abstract List<XY> GetCluster(int gridX, int gridY);
		public Dictionary<string, Bucket> BucketsLookup { get; private set; }
	
	}
}
