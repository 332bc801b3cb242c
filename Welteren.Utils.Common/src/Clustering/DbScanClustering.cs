using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Welteren.Utils.Common.Clustering
{
	/// <summary>
	/// Groups points by DBSCAN. Cluster ids are written into the points themselves, so a point
	/// whose ClusterId is already non-zero on entry is never used as a seed.
	/// </summary>
	public class DbScanClustering<TScanPoint> where TScanPoint : DbScanPoint<TScanPoint>
	{
		// This value must be a power of two
		const int LoopUnrollFactor = 8;

		/// <summary>
		/// This method will calculate clusters for the set of points supplied.
		/// </summary>
		/// <param name="points">Set of points</param>
		/// <param name="eps">Epsilon size</param>
		/// <param name="minPts">Minimum points to group together</param>
		/// <returns>Clusters</returns>
		public static Dictionary<int, List<TScanPoint>> GetClusters(List<TScanPoint> points, double eps, int minPts)
		{
			// An empty or null list yields null, not an empty dictionary.
			if (points == null || !points.Any())
			{
				return null;
			}

			// The caller's list is padded and trimmed in place, so it must not be shared with
			// another thread during the call.
			var numRealPoints = points.Count;

			// Pad out the end of the list with empty points to enable the loop unrolling to work
			while (points.Count % LoopUnrollFactor != 0)
			{
				// Padding makes the count a multiple of eight, which GetRegion requires. For
				// example, 13 points gain 3 nulls to reach 16.
				points.Add(null);
			}

			// Ids start at 1 because 0 means unvisited and -1 means noise.
			var clusterId = DbScanClusteringConstants.FirstCluster;

			for (var i = 0; i < numRealPoints; i++)
			{
				if (points[i].ClusterId == DbScanClusteringConstants.Unclassified)
				{
					if (ExpandCluster(points, numRealPoints, i, clusterId, eps, minPts))
					{
						// The id only advances when a cluster was actually formed, so the ids stay
						// consecutive.
						clusterId++;
					}
				}
			}

			// The nulls are stripped again so the caller's list ends the same length it started.
			while (points.Count > numRealPoints)
			{
				// Remove the last element
				points.RemoveAt(points.Count - 1);
			}

			// Now group the clusterPoints by their assigned cluster - i.e. create a Dictionary
			// with the key being the cluster and the value being the set of points that go together
			var clusters = new Dictionary<int, List<TScanPoint>>();

			foreach (var p in points)
			{
				if (p == null)
				{
					continue;
				}

				// Noise points end up grouped under key -1.
				if (!clusters.TryGetValue(p.ClusterId, out var list))
				{
					list = new List<TScanPoint>();
					clusters.Add(p.ClusterId, list);
				}

				list.Add(p);
			}

			return clusters;
		}

		/// <summary>
		/// Returns a set of points which are a certain distance from the reference point
		/// </summary>
		/// <param name="points"></param>
		/// <param name="numRealPoints"></param>
		/// <param name="referencePointIndex"></param>
		/// <param name="eps"></param>
		/// <param name="processUnassignedPointsOnly"></param>
		/// <returns></returns>
		private static RegionPoints GetRegion(List<TScanPoint> points, int numRealPoints,
			int referencePointIndex, double eps, bool processUnassignedPointsOnly)
		{
			// The reference point is counted in its own region when its distance to itself is
			// within eps.
			var referencePoint = points[referencePointIndex];
			// The region is indexed by point position, so a point can only occupy its own slot,
			// and adding it twice does not duplicate it.
			var region = new RegionPoints(points.Count, referencePointIndex);

			// Has to be a power of two
			const int loopUnrollFactor = LoopUnrollFactor;

			var numLoops = points.Count;

			// Every unrolled block of eight must lie inside the list.
			if (numLoops % loopUnrollFactor != 0)
			{
				// Not a multiple of the unroll factor
				throw new ArgumentOutOfRangeException();
			}
			
			numLoops = numLoops / loopUnrollFactor;

			// OK now the calculations
			Parallel.For(0, numLoops, i =>
			{
				for (var j = 0; j < loopUnrollFactor; j++)
				{
					var idx = i * loopUnrollFactor + j;

					// Padding only occurs at the tail, so once a block reaches it the whole rest
					// of the block can be skipped.
					if (idx >= numRealPoints)
					{
						// All the real points have been processed so this one is just padding at the end of the list
						return;
					}

					var p = points[idx];

					// With the flag set, points already in a real cluster (id above 0) are
					// ignored. Noise points (-1) can still be picked up.
					if (processUnassignedPointsOnly && !p.IsNotAssignedToAnyCluster) // We can only add to new regions
						continue;
					
					// eps is passed as a hint so Distance can stop early. It returns
					// double.MaxValue for points that are clearly too far.
					var d = referencePoint.Distance(p, eps);

					if (d <= eps)
					{
						// Parallel iterations write disjoint slots, and Count is updated
						// atomically.
						region.AddToRegion(p, idx);
					}
				}
			});

			return region;
		}

		/// <summary>
		/// Holds the points of a region in an array with one slot per position in the list. A null
		/// slot means the point is absent, and Count tracks the non-null slots.
		/// </summary>
		private class RegionPoints
		{
			public readonly TScanPoint[] Points;
			public int Count;

			public int Length 
			{
				get { return Points.Length; }
			}

			public readonly int ReferencePointIndex;

			public RegionPoints(int n, int referencePointIndex)
			{
				Points = new TScanPoint[n];
				Count = 0;
				ReferencePointIndex = referencePointIndex;
			}

			/// <summary>
			/// Sets all the points to correspond to the passed cluster ID
			/// </summary>
			/// <param name="clusterId"></param>
			public void SetAllPointsToCluster(int clusterId)
			{
				for (var i = 0; i < Points.Length; i++)
				{
					var p = Points[i];

					if (p != null)
					{
						p.ClusterId = clusterId;
					}
				}
			}

			/// <summary>
			/// Count is only correct if the slot was filled beforehand.
			/// </summary>
			public void RemoveFromRegion(int i)
			{
				Points[i] = null;

				global::System.Threading.Interlocked.Decrement(ref Count);
			}

			public void AddToRegion(TScanPoint p, int i)
			{
				Points[i] = p;
				global::System.Threading.Interlocked.Increment(ref Count);
			}
		}

		/// <summary>
		/// Expands the cluster adding any connected points into a single cluster id
		/// </summary>
		/// <param name="points"></param>
		/// <param name="numRealPoints"></param>
		/// <param name="referencePointIndex"></param>
		/// <param name="clusterId"></param>
		/// <param name="eps"></param>
		/// <param name="minPts"></param>
		/// <returns></returns>
		private static bool ExpandCluster(List<TScanPoint> points, int numRealPoints,
			int referencePointIndex, int clusterId, double eps, int minPts)
		{
			// get all points within distance of our reference point
			var region = GetRegion(points, numRealPoints, referencePointIndex, eps, false);

			// A point with too few neighbours is marked -1. A later cluster may still absorb it as
			// a border point.
			if (region.Count < minPts)
			{
				// Assign the outlier point to cluster -1  https://en.wikipedia.org/wiki/DBSCAN
				points[referencePointIndex].ClusterId = DbScanClusteringConstants.Noise;

				// This wasn't enough points to form a cluster from here
				return false;
			}

			// Make all these points part of the current cluster
			// if we add points to the cluster here we NEVER want to add them to this cluster again
			// so this piece of code is MANDATORY
			region.SetAllPointsToCluster(clusterId);

			// The seed has already been expanded, so it is dropped to avoid searching around it
			// again.
			region.RemoveFromRegion(referencePointIndex);

			// Expand the current cluster using other core points
			for (var j = 0; j < numRealPoints; j++)
			{
				// Points added later at a higher index than j are still reached by this same pass.
				// Points added at a lower index make the pass step back to them.
				var p = region.Points[j];

				if (p == null)
				{
					// The Point is not in our region or has already been expanded
					continue;
				}

				// Find the points near the one we are testing and see if enough are near it to class it as a core point
				var neighbours = GetRegion(points, numRealPoints, j, eps, false);
				var lowestAdded = j;

				// Only core points pull their neighbours in. Non-core points stay as border points
				// of the cluster.
				if (neighbours.Count >= minPts) // Do not expand non-core points
				{
					for (var k = 0; k < numRealPoints; k++)
					{
						var neighbour = neighbours.Points[k];

						if (neighbour == null)
						{
							continue;
						}

						if (!neighbour.IsNotAssignedToAnyCluster)
						{
							continue;
						}

						if (neighbour.ClusterId == DbScanClusteringConstants.Unclassified) // Is it unassigned?
						{
							// Only neighbour points can be added to the region
							region.AddToRegion(neighbour, k);

							if (k < lowestAdded)
							{
								lowestAdded = k;
							}
						}

						// Noise points (-1) are relabelled into the cluster but are not queued for
						// expansion.
						points[k].ClusterId = clusterId;
					}
				}

				// Remove our neighbour from the region so we don't expand it again
				region.RemoveFromRegion(j);

				if (lowestAdded < j)
				{
					j = lowestAdded - 1;
				}
			}

			return true;
		}
	}
}
