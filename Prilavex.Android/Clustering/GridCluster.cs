/*
 * Groups route points into grid cells by their latitude and longitude offset from the north-east
 * corner of the bounds and averages each cell into a centroid. Each live cell then absorbs those
 * of its eight neighbours whose centroid lies closer than a threshold derived from the cell size.
 * The centroids of cells still in use after merging are returned, each with its point count as
 * Size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilavex.Model;
using Android.Gms.Maps.Model;

namespace Prilavex.Android.Clustering
{
	public class GridCluster : ClusterAlgorithm
	{
		
		private readonly List<RouteNodes> dataset;
		private readonly LatLngBounds bounds;
		private readonly double deltaX;
		private readonly double deltaY;

		private readonly double absSizeX;
		private readonly double absSizeY;

		/// <summary>
		/// Cell sizes come from gridX and gridY here; the counts passed later to GetCluster only
		/// gate the early return.
		/// </summary>
		public GridCluster(List<RouteNodes> dataset, LatLngBounds bounds, double gridX, double gridY)
		{
			this.dataset = dataset;
			this.bounds = bounds;
			this.absSizeX = this.bounds.Southwest.Latitude - this.bounds.Northeast.Latitude;
			this.absSizeY = this.bounds.Southwest.Longitude - this.bounds.Northeast.Longitude;
			this.deltaX = this.absSizeX / gridX;
			this.deltaY = this.absSizeY / gridY;
		}

		public override List<XY> GetCluster(int gridX, int gridY)
		{
			return this.GridClusterAlgo(gridX, gridY);
		}

		private void MergeClustersGrid()
		{
			
			foreach (string k in this.BucketsLookup.Keys)
			{
				Bucket b = this.BucketsLookup[k];
				// Buckets absorbed earlier in this pass are skipped.
				if (!b.IsUsed) continue;
				int idx = b.Idx;
				int idy = b.Idy;
				string NorthId = ClusterUtils.GetId(idx, idy + 1);
				string NorthEastId = ClusterUtils.GetId(idx + 1, idy + 1);
				string EastId = ClusterUtils.GetId(idx + 1, idy);
				string SouthEastId = ClusterUtils.GetId(idx + 1, idy - 1);
				string SouthId = ClusterUtils.GetId(idx, idy - 1);
				string SouthWestId = ClusterUtils.GetId(idx - 1, idy - 1);
				string WestId = ClusterUtils.GetId(idx - 1, idy);
				string NorthWestId = ClusterUtils.GetId(idx - 1, idy + 1);

				string[] Neighbors = new string[] { NorthId, NorthEastId, EastId, SouthEastId, SouthId, SouthWestId, WestId, NorthWestId };

				this.MergeClustersGridHelper(k, Neighbors);
			}
		}

		private void MergeClustersGridHelper(string currentKey, string[] neighborKeys)
		{
			double deltaX = this.deltaX / 2;
			double deltaY = this.deltaY / 2;
			// The cell deltas are negative (they run from the north-east corner), so the threshold
			// is taken from their sizes.
			double MIN = MathTool.Min(Math.Abs(deltaX), Math.Abs(deltaY));
			foreach (string neighborKey in neighborKeys)
			{
				if (!this.BucketsLookup.ContainsKey(neighborKey))
				{
					continue;
				}


				Bucket currentB = this.BucketsLookup[currentKey];
				Bucket neighborB = this.BucketsLookup[neighborKey];
				if (!neighborB.IsUsed)
				{
					continue;
				}
				double distance = MathTool.Distance(currentB.Centroid, neighborB.Centroid);
				if (distance >= MIN)
				{
					continue;
				}
				
				// The centroid is recomputed after each absorption, so later neighbours are
				// compared with the grown cluster; the absorbed bucket becomes unused and drops
				// out of the result.
				currentB.Points.AddRange(neighborB.Points);
				currentB.Centroid = ClusterUtils.GetCentroidFromCluster(currentB.Points);
				neighborB.IsUsed = false;

			}
		}

		public List<XY> GridClusterAlgo(int gridx, int gridy)
		{
			List<XY> centroids = new List<XY>();
			if (this.dataset == null || dataset.Count == 0 || gridx <= 0 || gridy <= 0)
			{
				return centroids;
			}
			foreach (RouteNodes p in dataset)
			{

				double distanceY = p.Latitude - this.bounds.Northeast.Latitude;
				double distanceX = p.Longitude - this.bounds.Northeast.Longitude;


				// Example: Southwest latitude 52.0, Northeast 52.4 and gridX 4 give deltaX -0.1; a
				// point at latitude 52.25 has distanceY -0.15, so deltaIdx is (int)1.5 = 1. The
				// cast truncates toward zero.
				int deltaIdx = (int)(distanceY / deltaX);
				int deltaIdy = (int)(distanceX / deltaY);
				string id = ClusterUtils.GetId(deltaIdx, deltaIdy);
				if (this.BucketsLookup.ContainsKey(id))
				{
					Bucket b = this.BucketsLookup[id];
					b.Points.Add(p);
				}
				else
				{
					Bucket b = new Bucket(deltaIdx, deltaIdy);
					b.Points.Add(p);
					this.BucketsLookup.Add(id, b);
				}
			}
			// Centroids must exist before merging, because IsUsed is false while a centroid is
			// null and Distance reads both centroids.
			ClusterUtils.SetCentroidForAllBuckets(this.BucketsLookup.Values);
			MergeClustersGrid();

			foreach (string k in BucketsLookup.Keys)
			{
				Bucket b = BucketsLookup[k];
				if (b.IsUsed)
				{
					centroids.Add(b.Centroid);
				}
			}

			return centroids;

		}
	}
}
