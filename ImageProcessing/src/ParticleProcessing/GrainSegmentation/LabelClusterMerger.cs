/*
 * Merges adjacent labelled regions of a segmented image whose average BSE values are close. The
 * constructor copies channel 0 of both arrays and creates an empty cluster for each listed label.
 * Merge then gathers each cluster's pixel count, BSE sum and 4-connected neighbours, chooses merge
 * targets from the largest cluster down, relabels the pixels and drops the absorbed ids.
 * GetMergedResult and GetRemainingLabels throw until Merge has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ImageProcessing.ParticleProcessing.GrainSegmentation
{
	public class LabelClusterMerger
    {
        private const int BackgroundLabel = 0;
        private bool _clustersMerged;
        /// <summary>
        /// Strict bound: a neighbour joins only if its average differs from the target's by less
        /// than this, so 0 disables merging. With the default 3, averages 100 and 102.9 merge but
        /// 100 and 103 do not.
        /// </summary>
        public uint AverageBseThresholdToMerge { get; set; } = 3;
        private List<int> _allLabels;
        private int[,,] _labelData;
        private byte[,,] _bseData;
        private int _imageWidth;
        private int _imageHeight;
        private Dictionary<int, LabelCluster> _clusters;

        private class LabelCluster
        {
            public int Id;
            public double PixelArea;
            public double SumBse;
            /// <summary>
            /// Gives zero for a cluster with no pixels, such as a listed label absent from the
            /// image, so it never divides by zero.
            /// </summary>
            public double AverageBse => PixelArea > 0 ? SumBse / PixelArea : 0;

            /// <summary>
            /// Holds cluster objects rather than ids. Each cluster fills this from its own pixels,
            /// and every adjacent pixel pair is seen from both sides, so the relation ends up
            /// symmetric.
            /// </summary>
            public HashSet<LabelCluster> Neighbors;
        }

        public LabelClusterMerger(int[,,] labelData, byte[,,] bseData, List<int> allLabels)
        {
            // Arrays are indexed [row, column, channel], so dimension 0 is the height. Only
            // channel 0 is copied, and later writes touch only these copies, not the caller's
            // arrays.
            _imageWidth = labelData.GetLength(1);
            _imageHeight = labelData.GetLength(0);
            _bseData = new byte[_imageHeight, _imageWidth, 1];
            _labelData = new int[_imageHeight, _imageWidth, 1];
            for (int m = 0; m < _imageHeight; ++m)
            {
                for (int p = 0; p < _imageWidth; ++p)
                {
                    _bseData[m, p, 0] = bseData[m, p, 0];
                    _labelData[m, p, 0] = labelData[m, p, 0];
                }
            }
            _clustersMerged = false;
            _allLabels = allLabels.ToList();
            _clusters = new Dictionary<int, LabelCluster>();
            foreach (var i in _allLabels)
            {
                // Dictionary.Add throws on a duplicate label. Every nonzero label in the image
                // must be listed here, or the lookup in ReadNeighborsAndBseData throws
                // KeyNotFoundException.
                _clusters.Add(i, new LabelCluster() {Id = i, PixelArea = 0.0, SumBse = 0.0, Neighbors = new HashSet<LabelCluster>()});
            }
        }

        public int[,,] GetMergedResult()
        {
            if(!_clustersMerged)
                throw new InvalidOperationException("You must call Merge before requested merged result");

            // Returns the internal array itself, so repeated calls give the same instance and any
            // change the caller makes shows up in it.
            return _labelData;
        }

        public List<int> GetRemainingLabels()
        {
            if(!_clustersMerged)
                throw new InvalidOperationException("You must call Merge before requested merged result");

            return _allLabels;
        }

        public void Merge()
        {
            // Repeat calls do nothing, so the statistics are never accumulated twice.
            if(_clustersMerged)
                return;

            // A single label has nothing to merge with, so the label data stays as given.
            if (_allLabels.Count == 1)
            {
                _clustersMerged = true;
                return;
            }

            ReadNeighborsAndBseData();

            // Largest clusters come first, so they become merge targets before smaller ones can
            // claim them.
            var clustersOrderedBySize = 
                _clusters.OrderByDescending(c => c.Value.PixelArea)
                    .Select(c => c.Value);

            var labelUpdates = FindClustersToMergeTo(clustersOrderedBySize);

            UpdateLabelData(labelUpdates);

            // clean up label ids based on updates.
            foreach (var key in labelUpdates.Keys)
            {
                // Absorbed ids leave the list, so GetRemainingLabels returns only the targets and
                // the labels that were not merged.
                _allLabels.Remove(key.Id);
            }
            _clustersMerged = true;
        }

        /// <summary>
        /// One raster pass sums BSE and counts pixels per cluster. It also records left, right,
        /// upper and lower neighbours, and it skips background pixels.
        /// </summary>
        private void ReadNeighborsAndBseData()
        {
            for (int i = 0; i < _imageHeight; ++i)
            {
                for (int j = 0; j < _imageWidth; ++j)
                {
                    var label = _labelData[i, j, 0];
                    if (label == BackgroundLabel)
                        continue;
                    var cluster = _clusters[label];
                    cluster.SumBse += _bseData[i, j, 0];
                    cluster.PixelArea += 1;

                    // read neighbors
                    // left neighbor
                    if (j - 1 >= 0)
                        CheckAndTrackIfNeighbor(j-1, i, cluster);
                    // right neighbor
                    if (j + 1 < _imageWidth)
                        CheckAndTrackIfNeighbor(j+1, i, cluster);
                    // upper neighbor
                    if (i - 1 >= 0)
                        CheckAndTrackIfNeighbor(j, i-1, cluster);
                    // lower neighbor
                    if (i + 1 < _imageHeight)
                        CheckAndTrackIfNeighbor(j, i+1, cluster);
                }
            }
        }

        private void CheckAndTrackIfNeighbor(int x, int y, LabelCluster cluster)
        {
            var label = _labelData[y, x, 0];
            if (label == BackgroundLabel || label == cluster.Id)
                return;

            cluster.Neighbors.Add(_clusters[label]);
        }

        /// <summary>
        /// Maps each absorbed cluster to its target. A cluster already absorbed reuses its target;
        /// otherwise it becomes a target itself. A cluster left unabsorbed was already compared
        /// against each larger adjacent target and rejected, so no target is absorbed later and
        /// each key maps straight to a final target.
        /// </summary>
        private Dictionary<LabelCluster, LabelCluster> FindClustersToMergeTo(IEnumerable<LabelCluster> clusters)
        {

            var labelUpdates = new Dictionary<LabelCluster, LabelCluster>(); // Only processing if we need to change

            foreach (LabelCluster label in clusters)
            {
                var clusterToMergeTo = label;
                if (labelUpdates.ContainsKey(label))
                    clusterToMergeTo = labelUpdates[label];

                RecursivelyTryToMergeNeighborsLabelsWithMatchingBse(clusterToMergeTo, label, labelUpdates);
            }

            return labelUpdates;
        }

        private void UpdateLabelData(Dictionary<LabelCluster, LabelCluster> labelUpdates)
        {
            var updateLabelLookup = new Dictionary<int, int>();
            // Mapping ids to ids lets the pixel pass do one lookup per pixel. Unmapped labels and
            // background stay unchanged.
            foreach (var mapping in labelUpdates)
            {
                updateLabelLookup.Add(mapping.Key.Id, mapping.Value.Id);
            }

            for (int j = 0; j < _imageWidth; ++j)
            {
                for (int i = 0; i < _imageHeight; ++i)
                {
                    var oldLabel = _labelData[i, j, 0];
                    if (updateLabelLookup.ContainsKey(oldLabel))
                    {
                        _labelData[i, j, 0] = updateLabelLookup[oldLabel];
                    }
                }
            }
        }

        /// <summary>
        /// Grows one target through chains of neighbours. Each unabsorbed neighbour is compared
        /// with the target's average, not with the cluster it was reached from, and averages are
        /// not recomputed as clusters join. For example, with target 100, neighbour A at 102 joins,
        /// but A's neighbour B at 104 does not, though A and B differ by only 2.
        /// </summary>
        private void RecursivelyTryToMergeNeighborsLabelsWithMatchingBse(LabelCluster clusterToMergeTo,
            LabelCluster currentClusterToCheck, IDictionary<LabelCluster, LabelCluster> labelUpdates)
        {
            var unprocessedNeighbors =
                currentClusterToCheck.Neighbors
                    .Where(neighbor => neighbor != clusterToMergeTo);
            if (!unprocessedNeighbors.Any())
            {
                return;
            }
            foreach (var neighborLabel in unprocessedNeighbors)
            {
                // Skipping already absorbed clusters also stops the recursion from revisiting
                // them.
                if (labelUpdates.ContainsKey(neighborLabel))
                    continue;

                if (Math.Abs(neighborLabel.AverageBse - clusterToMergeTo.AverageBse) < AverageBseThresholdToMerge)
                {
                    labelUpdates.Add(neighborLabel, clusterToMergeTo);

                    RecursivelyTryToMergeNeighborsLabelsWithMatchingBse(clusterToMergeTo, neighborLabel, labelUpdates);
                }
            }
        }
    }
}
