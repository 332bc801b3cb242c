/*
 * Splits a sequence into JSON-serialized batches whose estimated byte size stays under a
 * configured limit, using the injected calculator to size each item. The constructor sets the
 * theoretical maximum first because the MaxBatchSizeMB setter clamps against it. The limit is
 * stored in bytes and reported in whole megabytes. Splitting is lazy: a batch is serialized only
 * when the caller pulls the next string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Welteren.Utils.Common
{
    public class EnumerableSizeSplitterFactory
    {
        private long _maxBatchSizeBytes;

        public long MaxBatchSizeMB
        {
            get => _maxBatchSizeBytes / 1024 / 1024;
            // Converts megabytes to bytes and clamps to one below the theoretical maximum, e.g.
            // with the default of 30 a value of 40 is stored as 31457279 bytes, which the getter
            // then reports as 29.
            set => _maxBatchSizeBytes = Math.Min(value * 1024 * 1024, MaxTheoreticalPublishSizeMB - 1);
        }
        public long MaxTheoreticalPublishSizeMB { get; }
        public IObjectSizeCalculator ObjectSizeCalculator { get; }

        public EnumerableSizeSplitterFactory(IObjectSizeCalculator objectSizeCalculator, long batchSizeLimitMB, long theoreticalBatchSize = 30)
        {
            MaxTheoreticalPublishSizeMB = theoreticalBatchSize * 1024 * 1024;
            // Must run after MaxTheoreticalPublishSizeMB is set, since the setter reads it to
            // clamp the limit.
            MaxBatchSizeMB = batchSizeLimitMB;
            ObjectSizeCalculator = objectSizeCalculator;
        }

        public long CurrentBatchSizeMB { get; private set; }

        public IEnumerable<string> SplitEnumerableIntoSmallerChunks<T>(IEnumerable<T> enumerableToSplit, bool recycleListBetweenIterations = true) where T:class
        {
            long currentBatchSizeBytes = 0;
            List<T> currentBatch = new List<T>();
            foreach (T item in enumerableToSplit)
            {
                long sizeBytes = ObjectSizeCalculator.GetApproximateObjectSizeBytes(item);
                currentBatchSizeBytes += sizeBytes;
                // When adding this item would exceed the limit, the batch collected so far is
                // emitted and this item starts the next batch.
                if (_maxBatchSizeBytes < currentBatchSizeBytes)
                {
                    // A single item larger than the theoretical size throws here.
                    if (sizeBytes > MaxTheoreticalPublishSizeMB)
                    {
                        throw new OverflowException($"The size of the objects being split {sizeBytes / 1024d}kb exceeds the maximum theoretical size {MaxTheoreticalPublishSizeMB / 1024d}kb");
                    }
                    // Truncated to whole megabytes, so any batch under 1 MB reports 0.
                    CurrentBatchSizeMB = currentBatchSizeBytes / 1024 / 1024;
                    yield return JsonConvert.SerializeObject(currentBatch);
                    // The running total restarts at this item's size because it is the first
                    // member of the new batch.
                    currentBatchSizeBytes = sizeBytes;
                    if (recycleListBetweenIterations)
                    {
                        currentBatch.Clear();
                    }
                    else
                    {
                        // Either branch leaves an empty list for the next batch; this one
                        // allocates a fresh list with the previous batch's count as capacity.
                        currentBatch = new List<T>(currentBatch.Count);
                    }
                }
                currentBatch.Add(item);
            }
            //flush anything left over.
            if (currentBatch.Count > 0)
            {
                CurrentBatchSizeMB = currentBatchSizeBytes / 1024 / 1024;
                yield return JsonConvert.SerializeObject(currentBatch);
            }
        }
    }
}
