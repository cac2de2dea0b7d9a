/*
 * GetCluster returns null whatever grid size is passed.
 */
using System.Collections.Generic;
using Prilavex.Model;

namespace Prilavex.Android.Clustering
{
	public class KMeans : ClusterAlgorithm
	{
		public KMeans()
		{

		}

		public override List<XY> GetCluster(int gridX, int gridY)
		{
			return null;
		}
	}
}
