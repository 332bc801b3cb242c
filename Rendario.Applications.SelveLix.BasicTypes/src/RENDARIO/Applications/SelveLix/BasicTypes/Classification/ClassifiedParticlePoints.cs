/*
 * Groups dominant points by the Guid of their dominant compositional range, using a concurrent
 * dictionary of concurrent bags so that AddPoint can run on several threads at once. The read
 * members count, list or flatten these groups.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using JetBrains.Annotations;

    [UsedImplicitly]
    public class ClassifiedParticlePoints
    {
        /// <summary>
        /// Each bag holds every point added for its range, duplicates included, because bags do not
        /// deduplicate.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, ConcurrentBag<IDominantPoint>> _classifiedPointsByMineral;
        public ClassifiedParticlePoints()
        {
            _classifiedPointsByMineral = new ConcurrentDictionary<Guid, ConcurrentBag<IDominantPoint>>();
        }

        public IReadOnlyList<Guid> AllDominantCompositionalRangeIds => _classifiedPointsByMineral.Keys.ToList();

        public long TotalDominantPoints
        {
            get
            {
                long count = 0;
                foreach (var classifiedPoint in _classifiedPointsByMineral)
                {
                    // Counts are read bag by bag while enumerating, so points added concurrently
                    // may or may not be included.
                    count += classifiedPoint.Value.Count;
                }
                return count;
            }
        }

        public void AddPoint(IDominantPoint point)
        {
            Guid dominantCompositionalRangeId = point.DominantCompositionalRange.CompositionalRange.Id;
            // GetOrAdd may run the factory more than once under contention, but only one bag is
            // stored, so the point goes into that stored bag.
            _classifiedPointsByMineral
                .GetOrAdd(
                    dominantCompositionalRangeId,
                    _ => new ConcurrentBag<IDominantPoint>())
                .Add(point);
        }

        public IEnumerable<IDominantPoint> GetByCompositionalRangeId(Guid compositionalRangeId)
        {
            if (_classifiedPointsByMineral.TryGetValue(compositionalRangeId, out var points))
                return points;

            return new IDominantPoint[0];
        }

        public IEnumerable<IDominantPoint> AllDominantPoints => _classifiedPointsByMineral.SelectMany(o => o.Value);
    }
}
