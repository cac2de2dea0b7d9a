/*
 * Runs the chosen clustering strategy over route nodes within map bounds and keeps the resulting
 * clusters (centroids with their point counts).
 */
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using Prilavex.Model;

namespace Prilavex.Android.Clustering
{
	public enum ClusteringType
	{
		GridCluster,
		KMeans
	}

	public class Algorithm
	{
		readonly List<RouteNodes> dataset;

		public Algorithm(List<RouteNodes> dataset)
		{
			this.dataset = dataset;
		}

		public List<XY> Clusters { get; private set; }

		public void Run(ClusteringType type, LatLngBounds bounds, int gridX, int gridY)
		{
			ClusterAlgorithm algorithm;
			if (type == ClusteringType.GridCluster)
				algorithm = new GridCluster(dataset, bounds, gridX, gridY);
			else
				algorithm = new KMeans();
			Clusters = algorithm.GetCluster(gridX, gridY);
		}
	}
}
