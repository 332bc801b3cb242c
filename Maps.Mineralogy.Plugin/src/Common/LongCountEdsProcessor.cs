/*
 * Sorts batches of short-count X-ray spectra into standard points, points needing a long count,
 * and points that already have enough photons, and then queues the long-count points and merges
 * their later acquisitions. A background task builds the mineral judge, and every classification
 * blocks until that task finishes. Queuing stores each short-count spectrum in the X-ray cache and
 * records the point's position against its cache index. Merging later looks up that index by
 * position and adds the cached counts, so a spectrum must be queued before it can be merged.
 * Disposal waits for the judge task and then disposes the cache.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.System;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace Maps.Mineralogy.Plugin.Common
{
    public sealed class LongCountEdsProcessor : ILongCountEdsProcessor, IDisposable
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IXrayCache longCountXrayCache;
        private readonly IMeasuredSpectrumFactory meauredSpectrumFactory;
        /// <summary>
        /// Null until CreateLongCountAnalyser runs; AreLongCountMineralsPresent treats null as "no
        /// judge, no long-count minerals".
        /// </summary>
        private Task judgeDreddCreationTask;
        /// <summary>
        /// Set from the background task, so read it only after judgeDreddCreationTask has been
        /// waited on.
        /// </summary>
        private ILongCountMineralJudge judgeDredd;
        /// <summary>
        /// Used as the starting TotalDwellTime of every queued point, since the queued spectrum was
        /// taken at the short-count dwell.
        /// </summary>
        private readonly double shortCountDwellTimeInMs;

        public int TotalNumberOfLongCountXRayScans { get; private set; }
        public TimeSpan LongCountMineralCheckTime => longCountMineralCheckTime;
        public ConcurrentDictionary<int, LongCountPoint> LongCountPointsToBeAcquired { get; } = new ConcurrentDictionary<int, LongCountPoint>();

        /// <summary>
        /// Maps a pixel position to the cache index of its first queued spectrum; later duplicates
        /// are only logged and keep the first mapping.
        /// </summary>
        private readonly Dictionary<Point, int> measuredPointLocationToId = new Dictionary<Point, int>();
        /// <summary>
        /// Sum of per-spectrum classification times across all batches; parallel iterations are
        /// added up, so it can exceed wall-clock time.
        /// </summary>
        private TimeSpan longCountMineralCheckTime = TimeSpan.Zero;

        public LongCountEdsProcessor(
            IMineralogyLoggingService mineralogyLoggingService,
            IMeasuredSpectrumFactory meauredSpectrumFactory,
            double shortCountDwellTimeInMs)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.meauredSpectrumFactory = meauredSpectrumFactory;
            this.shortCountDwellTimeInMs = shortCountDwellTimeInMs;
            // The processor creates its own cache and releases it in Dispose.
            longCountXrayCache = new XrayFileCache();
        }

        public void StartCreatingLongCountDetection(
            IMeltetraDatabaseService meltetraDatabaseService,
            ILongCountMineralJudgeFactory longCountMineralJudgeFactory,
            IEdsSystemCalibration currentSystemCalibration,
            ISemConfiguration currentSystemConfiguration,
            double edsDwellTimeMs,
            double xRaySpacingInUm,
            string nanominRecipeName)
        {
            // Deferred so the judge is built on a worker thread rather than here.
            Func<ILongCountMineralJudge> factory = () => longCountMineralJudgeFactory.Create(
                meltetraDatabaseService,
                currentSystemConfiguration,
                currentSystemCalibration,
                edsDwellTimeMs,
                xRaySpacingInUm,
                nanominRecipeName);
            CreateLongCountAnalyser(factory);
        }

        public void CreateLongCountAnalyser(Func<ILongCountMineralJudge> factory)
        {
            // Calling this again replaces the task that later calls wait on.
            judgeDreddCreationTask = Task.Run(() =>
            {
                judgeDredd = factory();
            });
        }

        public IReadOnlyDictionary<SpectraClassification, IReadOnlyCollection<SpectraClassificationInfo>> IdentifyLongCountSpectra(IReadOnlyList<CollectedXRay> batchSpectra)
        {
            var spectra = new Dictionary<SpectraClassification, ConcurrentBag<SpectraClassificationInfo>>
            {
                { SpectraClassification.Standard, new ConcurrentBag<SpectraClassificationInfo>() },
                { SpectraClassification.LongCount, new ConcurrentBag<SpectraClassificationInfo>() },
                { SpectraClassification.LongCountButAlreadySatisfiesPhotonCountRequirement, new ConcurrentBag<SpectraClassificationInfo>() }
            };

            // Also blocks until the judge exists; without long-count minerals every spectrum is
            // Standard with a photon target of 0.
            if (!AreLongCountMineralsPresent())
            {
                batchSpectra.ForEachWithIndex((spectrum, index) =>
                {
                    ISpectrumAndLocation spectrumAndLocation = SpectrumAndLocation.CreateSpectrumWithLocation(spectrum, meauredSpectrumFactory);
                    spectra[SpectraClassification.Standard].Add(new SpectraClassificationInfo(index, spectrumAndLocation));
                });

                return SortSpectraIntoOriginalOrder(spectra);
            }

            double processingTimeMilliseconds = 0;

            var maxDegreeOfParallelism = Environment.ProcessorCount;
            // Each iteration writes only to the bag for its class, and bags accept concurrent
            // adds, so iteration order does not matter here.
            Parallel.For(0, batchSpectra.Count, new ParallelOptions { MaxDegreeOfParallelism = maxDegreeOfParallelism }, i =>
            {
                DateTime processingStart = DateTime.Now;

                ISpectrumAndLocation previousSpectrumAndLocation = SpectrumAndLocation.CreateSpectrumWithLocation(batchSpectra[i], meauredSpectrumFactory);

                SpectraClassification classification;
                if (judgeDredd.ShouldPerformLongCountAtMeasuredPoint(previousSpectrumAndLocation.Spectrum, out int minimumPhotonCountTarget))
                {
                    // A spectrum exactly at the target still needs a long count, e.g. target 5000:
                    // 5000 counts gives LongCount, 5001 gives
                    // LongCountButAlreadySatisfiesPhotonCountRequirement.
                    if (previousSpectrumAndLocation.Spectrum.TotalCounts > minimumPhotonCountTarget)
                    {
                        classification = SpectraClassification.LongCountButAlreadySatisfiesPhotonCountRequirement;
                    }
                    else // We have less photons than needed for the target, thus long count acquisition is required.
                    {
                        classification = SpectraClassification.LongCount;
                    }
                }
                else
                {
                    classification = SpectraClassification.Standard;
                }

                spectra[classification].Add(new SpectraClassificationInfo(i, previousSpectrumAndLocation, minimumPhotonCountTarget));

                TimeSpan spanTime = DateTime.Now.Subtract(processingStart);
                // Each iteration's time is added into the shared total through
                // InterlockedExtensions.Add rather than a plain +=.
                InterlockedExtensions.Add(ref processingTimeMilliseconds, spanTime.TotalMilliseconds);
            });

            IReadOnlyDictionary<SpectraClassification, IReadOnlyCollection<SpectraClassificationInfo>> classifiedSpectra = SortSpectraIntoOriginalOrder(spectra);
            longCountMineralCheckTime = longCountMineralCheckTime.Add(TimeSpan.FromMilliseconds(processingTimeMilliseconds));

            return classifiedSpectra;
        }

        /// <summary>
        /// ConcurrentBag keeps no insertion order, so each bag is reordered by batch index, e.g.
        /// indices 3, 0, 2 become 0, 2, 3. All three keys are always present, empty lists included.
        /// </summary>
        private static IReadOnlyDictionary<SpectraClassification, IReadOnlyCollection<SpectraClassificationInfo>> SortSpectraIntoOriginalOrder(
            IDictionary<SpectraClassification, ConcurrentBag<SpectraClassificationInfo>> source)
        {
            var result = new Dictionary<SpectraClassification, IReadOnlyCollection<SpectraClassificationInfo>>();
            foreach (KeyValuePair<SpectraClassification, ConcurrentBag<SpectraClassificationInfo>> classification in source)
            {
                result[classification.Key] = classification.Value.OrderBy(i => i.SpectraProcessingIndex).ToList();
            }
            return result;
        }

        public bool AreLongCountMineralsPresent()
        {
            // Task is nullable and we can't await on null, so lets check the null case. If the task is null,
            // then the judge is also null
            if (judgeDreddCreationTask == null)
            {
                // No creation was ever started, so no judge exists to ask.
                return false;
            }

            // awaiting means that if the creation task has not finished, wait for it to finish. If it has, 
            // the function will return the value
            judgeDreddCreationTask.Wait();
            // If the factory threw, Wait rethrows it as an AggregateException and this line is not
            // reached.
            if (!judgeDredd.AnyLongCountMineralDefined)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every point in the batch must have been queued earlier, since its position is looked up
        /// to find the cached short-count spectrum whose counts are added to the new one.
        /// </summary>
        public List<ISpectrumAndLocation> AddLongCountSpectraToPreviousShortCountSpectra(ProcessingBatch processingBatch)
        {
            var mergedSpectrum = new List<ISpectrumAndLocation>(processingBatch.Count);
            foreach (CollectedXRay xRaySpectrum in processingBatch.SpectraWithXrayLocation)
            {
                Point position = xRaySpectrum.XRayLocation.XRayCoordinate;
                ISpectrumAndLocation spec = SpectrumAndLocation.CreateSpectrumWithLocation(xRaySpectrum, meauredSpectrumFactory);
                // If we encounter an exception here, it means that the point had a long count specified, but was not in the Long count dictionary
                var id = measuredPointLocationToId[position];
                ISpectrum previous = longCountXrayCache.RetrievePreviousSpectrum(id);
                spec.AddSpectrumCounts(previous, meauredSpectrumFactory);
                mergedSpectrum.Add(spec);
            }

            return mergedSpectrum;
        }

        public TimeSpan QueueUpLongCountSpectraForAdditionalAcquisition(IReadOnlyCollection<SpectraClassificationInfo> longCountSpectraInfo)
        {
            DateTime processingStart = DateTime.Now;
            // The clock starts before this check, but empty or null input returns zero instead of
            // the elapsed time.
            if (longCountSpectraInfo == null || !longCountSpectraInfo.Any())
            {
                return TimeSpan.Zero;
            }

            var messageToLog = $"Found {longCountSpectraInfo.Count} more locations to perform long count acquisition at:";
            foreach (var spectrum in longCountSpectraInfo)
            {
                ISpectrumAndLocation spectrumAndLocation = spectrum.SpectrumAndLocation;

                Point position = spectrumAndLocation.Location.XRayCoordinate;

                // The returned cache index becomes the point's id, both as the dictionary key and
                // in measuredPointLocationToId.
                int indexOfXrayInInternalCache = longCountXrayCache.AppendSpectrum(spectrumAndLocation.Spectrum);

                var longCountPoint = new LongCountPoint
                {
                    XrayIndex = indexOfXrayInInternalCache,
                    TotalCounts = spectrumAndLocation.Spectrum.TotalCounts,
                    TotalDwellTime = TimeSpan.FromMilliseconds(shortCountDwellTimeInMs),
                    Location = spectrumAndLocation.Location,
                    TargetPhotonCount = spectrum.MinimumPhotonCountTarget,
                };

                // If the key exists its entry is replaced by the new point.
                LongCountPointsToBeAcquired.AddOrUpdate(indexOfXrayInInternalCache, longCountPoint, (a, b) => longCountPoint);
                // Counts every queued entry, duplicate positions included.
                TotalNumberOfLongCountXRayScans++;

                if (measuredPointLocationToId.ContainsKey(position))
                {
                    // This can still happen if the user ran Short count twice now.
                    mineralogyLoggingService.Warn($"Detected duplicated location for position ({position.X}, {position.Y}).", null);
                }
                else
                {
                    measuredPointLocationToId.Add(position, indexOfXrayInInternalCache);
                }
                messageToLog += $"\n({position.X}, {position.Y})";
            }
            mineralogyLoggingService.Info(messageToLog);

            // Time spent queuing and logging, for the caller to account for.
            return DateTime.Now - processingStart;
        }

        /// <summary>
        /// Carries a spectrum's position in the batch so classified results can be put back in
        /// batch order, plus the judge's photon target (0 when no judge was asked).
        /// </summary>
        public struct SpectraClassificationInfo
        {
            public int SpectraProcessingIndex { get; }
            public ISpectrumAndLocation SpectrumAndLocation { get; }
            public int MinimumPhotonCountTarget { get; }

            public SpectraClassificationInfo(int spectraProcessingIndex, ISpectrumAndLocation spectrumAndLocation, int minimumPhotonCountTarget = 0)
            {
                SpectraProcessingIndex = spectraProcessingIndex;
                SpectrumAndLocation = spectrumAndLocation;
                MinimumPhotonCountTarget = minimumPhotonCountTarget;
            }
        }

        public enum SpectraClassification
        {
            Standard,
            LongCount,
            LongCountButAlreadySatisfiesPhotonCountRequirement,
        }

        public void Dispose()
        {
            // Lets a pending judge creation finish before the cache goes away.
            judgeDreddCreationTask?.Wait();
            longCountXrayCache.Dispose();
        }
    }
}
