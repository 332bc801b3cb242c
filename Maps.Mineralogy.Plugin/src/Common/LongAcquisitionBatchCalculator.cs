using Maps.Mineralogy.Plugin.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Common
{
    public class LongAcquisitionBatchCalculator : ILongAcquisitionBatchCalculator
    {
        /// <summary>
        /// Find the next Long Acquisition Batch to measure, given a list of points and batching parameters
        /// </summary>
        /// <param name="longAcquisitionPoints">List of long acquisition points</param>
        /// <param name="acquisitionOverheadPerBatch">Acquisition overhead per batch</param>
        /// <param name="acquisitonOverheadPerXRayLocation">Acquisition overhead per X-ray location</param>
        /// <param name="maxBatchSize">Max size of a batch</param>
        /// <returns></returns>
        public LongAcquisitionBatch FindNextBatch(List<LongAcquisitionPoint> longAcquisitionPoints, TimeSpan acquisitionOverheadPerBatch, TimeSpan acquisitonOverheadPerXRayLocation, int maxBatchSize)
        {
            // Sorting first means each group's list, and a full batch's points, keep
            // shortest-remaining order.
            List<LongAcquisitionPoint> orderedList = longAcquisitionPoints.OrderBy(p => p.CalculatedRemainingDwellTime).ToList();
            Dictionary<TimeSpan, List<LongAcquisitionPoint>> batchedWithExactSameTime = GroupLongAcquisitionPointsByRemainingAcquisitionTime(orderedList);

            // A single time group holding at least maxBatchSize points is preferred, since it
            // yields a batch with no excess time.
            if (TryToFindFullBatch(batchedWithExactSameTime, maxBatchSize, out LongAcquisitionBatch foundBatch))
            {
                return foundBatch;
            }

            return BuildBatchWithinOverheadTime(batchedWithExactSameTime, acquisitionOverheadPerBatch, acquisitonOverheadPerXRayLocation, maxBatchSize);
        }

        #region Batch Calculations
        private Dictionary<TimeSpan, List<LongAcquisitionPoint>> GroupLongAcquisitionPointsByRemainingAcquisitionTime(List<LongAcquisitionPoint> points)
        {
            var batchedPoints = new Dictionary<TimeSpan, List<LongAcquisitionPoint>>();
            foreach (LongAcquisitionPoint point in points)
            {
                if (!batchedPoints.ContainsKey(point.CalculatedRemainingDwellTime))
                {
                    batchedPoints.Add(point.CalculatedRemainingDwellTime, new List<LongAcquisitionPoint>());
                }

                batchedPoints[point.CalculatedRemainingDwellTime].Add(point);
            }
            return batchedPoints;
        }

        private bool TryToFindFullBatch(Dictionary<TimeSpan, List<LongAcquisitionPoint>> batchedWithExactSameTime, int maxBatchSize, out LongAcquisitionBatch foundBatch)
        {
            foundBatch = null;

            if (TryToFindRemainingAcquisitonTimeWithEnoughPointsForBatch(batchedWithExactSameTime, maxBatchSize, out TimeSpan timeSpanWithEnoughPointsForWholeBatch))
            {
                foundBatch = new LongAcquisitionBatch(timeSpanWithEnoughPointsForWholeBatch, maxBatchSize);
                int batchPointCount = 0;
                foreach (LongAcquisitionPoint point in batchedWithExactSameTime[timeSpanWithEnoughPointsForWholeBatch])
                {
                    if (batchPointCount >= maxBatchSize) break;

                    foundBatch.AddLongAcquisitionPoint(point);
                    batchPointCount += 1;
                }
                return true;
            }

            return false;
        }

        private bool TryToFindRemainingAcquisitonTimeWithEnoughPointsForBatch(Dictionary<TimeSpan, List<LongAcquisitionPoint>> batchedWithExactSameTime, int maxBatchSize, out TimeSpan timeSpanWithEnoughPointsForWholeBatch)
        {
            timeSpanWithEnoughPointsForWholeBatch = TimeSpan.Zero;
            foreach (KeyValuePair<TimeSpan, List<LongAcquisitionPoint>> grouping in batchedWithExactSameTime)
            {
                // Returns the first qualifying group in dictionary order, which need not be the
                // shortest time.
                if (grouping.Value.Count >= maxBatchSize)
                {
                    timeSpanWithEnoughPointsForWholeBatch = grouping.Key;
                    return true;
                }
            }

            return false;
        }

        private LongAcquisitionBatch BuildBatchWithinOverheadTime(Dictionary<TimeSpan, List<LongAcquisitionPoint>> batchedWithExactSameTime, TimeSpan batchAcquisitionOverhead, TimeSpan acquisitonOverheadPerXRayLocation, int maxBatchSize)
        {
            /*
             * Because the remaining Acquisiton times are not exactly the same for all the points, we instead group
             * Points that have the same remaining acquisition time.
             * 
             * We then take as many of the points as we can from the group with the most number of points, breaking if the batch becomes full.
             * 
             * Now, because there are still more points to add to this batch (because the group was not big enough to fill the batch),
             * The points that are not in the same group, will have a longer remaining duration, than the points we've already added.
             * So, may not be able to add points from our next group without taking some overhead time.
             * 
             * So what we do is check if the new group is small enough such that we can add all the points, and not take
             * longer in total than the batch overhead time.
             */

            if (batchedWithExactSameTime == null || !batchedWithExactSameTime.Any())
            {
                // No points left gives null, which callers must handle.
                return null;
            }

            // Ties on group size are broken by the longer remaining time, so the batch dwell
            // covers more points.
            KeyValuePair<TimeSpan, List<LongAcquisitionPoint>> batchedWithExactSameTimeWithTheMostPoints = batchedWithExactSameTime.OrderByDescending(o => o.Value.Count).ThenByDescending(o => o.Key.TotalSeconds).First();
            TimeSpan timeSpanWithLargestCollectionOfPoints = batchedWithExactSameTimeWithTheMostPoints.Key;
            LongAcquisitionBatch foundBatch = new LongAcquisitionBatch(timeSpanWithLargestCollectionOfPoints, maxBatchSize);

            foreach (LongAcquisitionPoint point in batchedWithExactSameTime[timeSpanWithLargestCollectionOfPoints])
            {
                if (!foundBatch.IsFull)
                {
                    foundBatch.AddLongAcquisitionPoint(point);
                }
            }

            // The chosen points are removed from the caller's group lists, so these lists are
            // changed by this call.
            foreach (LongAcquisitionPoint point in foundBatch.LongAcquistionPoints)
            {
                batchedWithExactSameTime[timeSpanWithLargestCollectionOfPoints].Remove(point);
            }

            // Only shorter-time groups are considered, since they finish within the batch dwell;
            // the closest times come first because they waste the least.
            foreach (TimeSpan remainingTime in batchedWithExactSameTime.Keys.Where(remainingTime => remainingTime < timeSpanWithLargestCollectionOfPoints).OrderByDescending(t => t))
            {
                foreach (LongAcquisitionPoint point in batchedWithExactSameTime[remainingTime])
                {
                    // For example, a 5 s dwell, a point needing 3 s and 0.5 s per-location
                    // overhead cost 2.5 s.
                    TimeSpan inefficientTime = (foundBatch.DwellTimePerSpectrum - remainingTime) + acquisitonOverheadPerXRayLocation;
                    // A point is added only while total excess plus its cost stays strictly under
                    // the per-batch overhead, so separate batches would not be cheaper.
                    if ((foundBatch.GetTotalExcessiveAcquistionTime() + inefficientTime) < batchAcquisitionOverhead)
                    {
                        foundBatch.AddLongAcquisitionPoint(point);
                    }

                    if (foundBatch.IsFull)
                    {
                        break;
                    }
                }

                if (foundBatch.IsFull)
                {
                    break;
                }
            }

            return foundBatch;
        }
        #endregion
    }
}
