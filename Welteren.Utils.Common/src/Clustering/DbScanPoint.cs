/*
 * Defines the point type used by the DBSCAN clustering: a self-referencing base class that holds
 * the cluster ID, and a concrete point whose distance combines position in microns with intensity
 * difference.
 */
using System;

namespace Welteren.Utils.Common.Clustering
{
	public abstract class DbScanPoint<T> where T : DbScanPoint<T>
	{
		/// <summary>
		/// Set by the clustering code. A point counts as free while it holds Unclassified or Noise.
		/// </summary>
		internal int ClusterId;

		public abstract double Distance(T other, double maxEpsilonHint);

		public bool IsNotAssignedToAnyCluster
		{
			get { return ClusterId == DbScanClusteringConstants.Unclassified || ClusterId == DbScanClusteringConstants.Noise; }
		}
	}

	public sealed class DbScanPointBse : DbScanPoint<DbScanPointBse>
	{
		public readonly double Xmicrons, Ymicrons, Intensity;
		public readonly int Xpixels, Ypixels;

		public DbScanPointBse(double x, double y, double intensity, int pixelX, int pixelY)
		{
			Xmicrons = x;
			Ymicrons = y;
			Intensity = intensity;
			Xpixels = pixelX;
			Ypixels = pixelY;
		}

		public override double Distance(DbScanPointBse other, double maxEpsilonHint)
		{
			// Bail early if the intensity difference is already too large
			var intensityDiff = Math.Abs(Intensity - other.Intensity);

			// The returned sum is never below intensityDiff, so bailing out early cannot hide a
			// neighbour when the hint equals eps. For example, intensities 10 and 13 with hint 2
			// return MaxValue.
			if (intensityDiff > maxEpsilonHint)
			{
				return double.MaxValue;
			}

			// pythagoras theorem
			var distanceX = Xmicrons - other.Xmicrons;
			var distanceY = Ymicrons - other.Ymicrons;

			var distanceXSq = distanceX * distanceX;
			var distanceYSq = distanceY * distanceY;

			// Add a hint of the intensity difference to determine if this is a neighbouring point!
			return Math.Sqrt(distanceXSq + distanceYSq) + intensityDiff;
		}

		public override string ToString()
		{
			return $"[{ClusterId}] ({Xmicrons},{Ymicrons}) - ({Xpixels},{Ypixels}) : {Intensity}";
		}
	}
}
