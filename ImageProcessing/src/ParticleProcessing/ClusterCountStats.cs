/*
 * Keeps a count per cluster index in an array, with index 0 treated as background, and picks the
 * highest-count candidate cluster. Counts change through Interlocked, so concurrent increments and
 * decrements are not lost. If the largest dictionary key exceeds short.MaxValue, no array is
 * created. In that case increment and decrement do nothing and GetMaxCluster returns the first
 * candidate.
 */
using Welteren.Utils.Common.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ImageProcessing.ParticleProcessing
{
    public class ClusterCountStats
    {
        const int BackgroundCluster = 0;
        private readonly int[] _counts;

        public ClusterCountStats GetCopy()
        {
            return new ClusterCountStats(_counts);
        }

        public bool IsIdentical(ClusterCountStats other)
        {
            if (_counts.Length != other._counts.Length)
            {
                return false;
            }
            for (int i = 0; i < _counts.Length; ++i)
            {
                if (_counts[i] != other._counts[i])
                {
                    return false;
                }
            }
            return true;
        }

        private ClusterCountStats(int[] counts)
        {
            _counts = new int[counts.Length];
            Array.Copy(counts, _counts, counts.Length);
        }

        /// <summary>
        /// The array spans 0 to the largest key, so keys absent from the dictionary count as zero.
        /// An empty dictionary makes Max throw.
        /// </summary>
        public ClusterCountStats(Dictionary<int, int> values)
        {
            int max = values.Keys.Max();
            if (max > short.MaxValue)
            {
                return;
            }
            _counts = new int[max + 1];
            values.ForEach(kvp => _counts[kvp.Key] = kvp.Value);
        }

        public void IncrementCluster(int i)
        {
            if (_counts == null)
            {
                return;
            }
            Interlocked.Increment(ref _counts[i]);
        }

        public void DecrementCluster(int i)
        {
            if (_counts == null)
            {
                return;
            }
            Interlocked.Decrement(ref _counts[i]);
        }

        /// <summary>
        /// Duplicate indices collapse in the dictionary. Example: counts [50, 10, 30, 20], indices
        /// {0, 1, 2, 3}, excluded 2. Ordered by count this gives 0, 2, 3, 1. Index 0 is background
        /// and 2 is excluded, so 3 is returned. If every candidate is skipped, the first index is
        /// returned even when it is 0 or the excluded one.
        /// </summary>
        public int GetMaxCluster(int exceptForCluster, IList<int> clusterIndices)
        {
            if (_counts == null)
            {
                return clusterIndices.First();
            }
            Dictionary<int, int> usedValues = new Dictionary<int, int>();
            foreach (int indexWithoutExcluded in clusterIndices)
            {
                usedValues[indexWithoutExcluded] = _counts[indexWithoutExcluded];
            }
            var sortedCounts = usedValues.OrderByDescending(kvp => kvp.Value).ToList();

            foreach (var kvp in sortedCounts)
            {
                if (kvp.Key != BackgroundCluster && kvp.Key != exceptForCluster)
                {
                    return kvp.Key;
                }
            }
            return clusterIndices.First();
        }
    }
}
