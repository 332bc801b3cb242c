/*
 * Integer labels for DBSCAN points: noise -1, unclassified 0, clusters numbered from 1.
 */
namespace Welteren.Utils.Common.Clustering
{
    public static class DbScanClusteringConstants
    {
        public const int Noise = -1;
        public const int Unclassified = 0;
        public const int FirstCluster = 1;
    }
}
