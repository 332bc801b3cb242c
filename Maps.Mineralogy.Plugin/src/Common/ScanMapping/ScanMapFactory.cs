/*
 * Turns a tile set's background-threshold image into scan maps. It finds particles, applies an
 * optional size-metric filter, sorts the survivors into target and non-target families, and builds
 * one scan map per non-empty family using that family's strategy and acquisition settings. The
 * first entry of the result is always for target particles, or an empty scan map when there are
 * none. A second entry follows only when non-target particles exist, and Skip particles are
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Rendario.Applications.SelveLix.Report.Types;
using ImageProcessing;
using ImageProcessing.SampleSegmentation;
using Maps.Mineralogy.Plugin.Common.Enums;
using Maps.Mineralogy.Plugin.Common.ScanMapping.ScanMapTypes;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class ScanMapFactory : IScanMapFactory
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IParticlesFinder particleFinder;
        private readonly IBseCalibrationService bseCalibrationService;
        private readonly ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService;

        public ScanMapFactory(
            IMineralogyLoggingService mineralogyLoggingService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            IParticlesFinder particleFinder,
            IBseCalibrationService bseCalibrationService,
            ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.particleFinder = particleFinder;
            this.bseCalibrationService = bseCalibrationService;
            this.segmentationSettingsFileHandlerService = segmentationSettingsFileHandlerService;
        }

        public List<IScanMap> Create(ITileLayer tileSet, string backgroundThresholdImageFile, double bseImagePixelSizeInUm, CancellationToken cancellationToken)
        {
            var scanMaps = new List<IScanMap>();

            var tileSetParameters = mineralogyLayerDataService.GetOrCreateParameters(tileSet);
            var scanningStrategy = tileSetParameters.ProcessingParameters.ScanningStrategy;
            var backgroundThreshold = tileSetParameters.ProcessingParameters.BackgroundThreshold;
            // The minimum grain size reaches the particle finder only in centroid mode; other
            // strategies pass 0.
            double minimumGrainSizeForCentroid = 0;
            if (scanningStrategy == ScanningStrategy.Centroid)
            {
                minimumGrainSizeForCentroid = tileSetParameters.ProcessingParameters.MinimumGrainSizeInUm;
            }
            // The search-range flag also goes to the finder, where it chooses the splitter's loop
            // iteration count.
            var searchRangesDefined = tileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges;

            var particles = particleFinder.FindParticles(backgroundThresholdImageFile, backgroundThreshold, bseImagePixelSizeInUm, minimumGrainSizeForCentroid, searchRangesDefined, cancellationToken).ToList();
            var filteredParticles = FilterParticles(tileSet, tileSetParameters, particles, bseImagePixelSizeInUm);

            var targetParticles = filteredParticles.GetAll(ParticleFamily.Target);
            var nonTargetParticles = filteredParticles.GetAll(ParticleFamily.NonTarget);

            // Counted over every particle found, before size and family filtering, and shared by
            // both scan maps.
            var particlesCountWithoutBoundaries = CountParticlesWithoutBoundaries(particles, tileSet);

            // Target settings come from the tile set's acquisition parameters. The non-target map
            // below uses the separate non-target parameters instead, including its own scanning
            // strategy.
            if (targetParticles.Count > 0)
            {
                var acquisitionSettings = new AcquisitionSettings()
                {
                    EdsDwellInMs = tileSetParameters.AcquisitionParameters.EDSDwellInMs,
                    XRaySpacingInUm = tileSetParameters.AcquisitionParameters.XRaySpacingInUm,
                    MinGrainSizeInUm = tileSetParameters.ProcessingParameters.MinimumGrainSizeInUm
                };
                // Segmentation settings are looked up for each map whatever the strategy, but only
                // the centroid branch reads them.
                var targetScanMap = CreateScanMap(targetParticles, bseImagePixelSizeInUm, backgroundThreshold, scanningStrategy, acquisitionSettings, CurrentGrainSegmentationSettings(tileSet), particlesCountWithoutBoundaries);
                scanMaps.Add(targetScanMap);
            }
            else
            {
                // An empty target list still yields a map, so the first entry keeps its place; the
                // list passed in is empty.
                scanMaps.Add(CreateEmptyScanMap(targetParticles, particlesCountWithoutBoundaries, tileSetParameters.AcquisitionParameters.EDSDwellInMs));
            }

            if (nonTargetParticles.Count > 0)
            {
                var nonTargetParticlesParams = tileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                var acquisitionSettings = new AcquisitionSettings()
                {
                    EdsDwellInMs = nonTargetParticlesParams.EDSDwellInMs,
                    XRaySpacingInUm = nonTargetParticlesParams.XRaySpacingInUm,
                    MinGrainSizeInUm = nonTargetParticlesParams.MinimumGrainSizeInUm,
                };
                var nonTargetScanMap = CreateScanMap(nonTargetParticles, bseImagePixelSizeInUm, backgroundThreshold, nonTargetParticlesParams.ScanningStrategy, acquisitionSettings, CurrentGrainSegmentationSettings(tileSet), particlesCountWithoutBoundaries);
                scanMaps.Add(nonTargetScanMap);
            }

            return scanMaps;
        }

        private FilteredParticles FilterParticles(ITileLayer tileSet, IMineralogyTileSetParameters tileSetParameters, List<ParticleData> particles, double bseImagePixelSizeInUm)
        {
            // Size filtering runs before the family split, so both families contain only particles
            // within the size bounds.
            var particleFilterer = new ParticleFilterer(tileSet.Guid, tileSetParameters, bseCalibrationService);

            // A disabled bound becomes null, which IsSizeValid treats as no limit on that side.
            var sizeMetricSettings = new SizeMetricSettings
            {
                SizeMetric = tileSetParameters.ProcessingParameters.SizeMetric,
                MinimumParticleSize = tileSetParameters.ProcessingParameters.IsMinFilterSizeEnabled ? tileSetParameters.ProcessingParameters.MinFilterSizeInUm : default(double?),
                MaximumParticleSize = tileSetParameters.ProcessingParameters.IsMaxFilterSizeEnabled ? tileSetParameters.ProcessingParameters.MaxFilterSizeInUm : default(double?)
            };

            // SizeMetric.None skips the size pass entirely, even when bounds are enabled.
            if (sizeMetricSettings.SizeMetric != SizeMetric.None)
            {
                particles = FilterParticlesByMetric(particles, bseImagePixelSizeInUm, sizeMetricSettings);
            }

            return particleFilterer.FilterParticles(particles);
        }


        private IScanMap CreateScanMap(List<ParticleData> particles, double bseImagePixelSizeInUm, IBSEThresholdValue backgroundThreshold, ScanningStrategy scanningStrategy, AcquisitionSettings acquisitionSettings, GrainSegmentationSettings grainSegmentationSettings, int particlesCountWithoutBoundaries)
        {
            IScanMap scanMap;
            switch (scanningStrategy)
            {
                case ScanningStrategy.Gridded:
                    scanMap = new GriddedScanMap(particles, acquisitionSettings.EdsDwellInMs, acquisitionSettings.XRaySpacingInUm, backgroundThreshold, bseImagePixelSizeInUm, particlesCountWithoutBoundaries);
                    break;
                case ScanningStrategy.Centroid:
                    // Centroid mode needs segmentation settings, and a missing set throws here
                    // before the map is built.
                    if (grainSegmentationSettings == null)
                    {
                        throw new ArgumentException("grain segmentation settings are required for centroid mode");
                    }

                    mineralogyLoggingService.Warn("particle filters are not supported in centroid mode...");
                    // The three overrides are written to the object returned by
                    // DeepCopySerializable, not to the loaded settings object.
                    var updatedGrainSegmentationSettings = CopyHelpers.DeepCopySerializable(grainSegmentationSettings);
                    // Threshold, pixel size and minimum grain size are taken from this map's
                    // inputs, so the target and non-target maps can use different grain sizes.
                    updatedGrainSegmentationSettings.BackgroundThreshold = backgroundThreshold.As8BitPixelValue();
                    updatedGrainSegmentationSettings.BsePixelSizeInMicrons = bseImagePixelSizeInUm;
                    updatedGrainSegmentationSettings.MinimumGrainSizeInMicrons = acquisitionSettings.MinGrainSizeInUm;
                    scanMap = new CentroidScanMap(particles, acquisitionSettings.EdsDwellInMs, updatedGrainSegmentationSettings, particlesCountWithoutBoundaries);
                    break;
                default:
                    // Any strategy other than gridded or centroid throws.
                    throw new NotImplementedException($"Missing implementation of scan map for scanning strategy {scanningStrategy}");
            }
            return scanMap;
        }

        private IScanMap CreateEmptyScanMap(List<ParticleData> targetParticles, int particlesCountWithoutBoundaries, double edsDwellTime)
        {
            return new EmptyScanMap(targetParticles, particlesCountWithoutBoundaries, edsDwellTime);
        }

        private GrainSegmentationSettings CurrentGrainSegmentationSettings(ITileLayer tileSet)
        {
            // Parameters are fetched again by tile set rather than passed in, and the segmentation
            // settings are looked up by their stored name.
            var segmentationSettingsName = mineralogyLayerDataService.GetOrCreateParameters(tileSet).ProcessingParameters.SegmentationSettingsName;
            var settings =
                segmentationSettingsFileHandlerService.GetSettings(segmentationSettingsName);
            return settings.GrainSegmentationSettings;
        }

        /// <summary>
        /// Groups the acquisition values for one family, so the target and non-target maps are
        /// built through the same CreateScanMap call.
        /// </summary>
        private struct AcquisitionSettings
        {
            public double EdsDwellInMs;
            public double XRaySpacingInUm;
            public double MinGrainSizeInUm;
        }

        private struct SizeMetricSettings
        {
            public SizeMetric SizeMetric;

            public double? MinimumParticleSize;

            public double? MaximumParticleSize;
        }

        /// <summary>
        /// Each fragment is tested on its own and yields its parent when it passes. A particle with
        /// several passing fragments appears once, and one with no fragments
        /// is dropped.
        /// </summary>
        private static List<ParticleData> FilterParticlesByMetric(List<ParticleData> particles, double bseImagePixelSizeInUm, SizeMetricSettings sizeMetricSettings)
        {
            var filteredParticles = particles.SelectMany(particle => particle.BseFragments,
                (particle, fragment) =>
            {
                // Area is the pixel count including internal porosity times the squared pixel
                // size; for example, 100 pixels at 0.5 µm give 25 µm².
                var particleAreaInMicronSquared = fragment.PixelCountIncludingInternalPorosity * Math.Pow(bseImagePixelSizeInUm, 2);
                var bseSizeMetrics = SizeMetricsCalculator.CalculateSizeMetrics(
                    pixelPitch: StronglyTypedDouble<MicronsPerPixel>.Create(bseImagePixelSizeInUm),
                    perimeter: fragment.Perimeter,
                    area: StronglyTypedDouble<AreaMicronsSquared>.Create(particleAreaInMicronSquared));

                double sizeMetricCompare;
                // EquivalentEllipseDiameter compares the ellipse minor axis, and PixelArea
                // compares the area in µm² rather than a raw pixel count.
                switch (sizeMetricSettings.SizeMetric)
                {
                    case SizeMetric.LongAxis:
                        sizeMetricCompare = bseSizeMetrics.LongAxis.Value;
                        break;
                    case SizeMetric.EquivalentCircleDiameter:
                        sizeMetricCompare = bseSizeMetrics.EquivalentCircleDiameter.Value;
                        break;
                    case SizeMetric.EquivalentEllipseDiameter:
                        sizeMetricCompare = bseSizeMetrics.EquivalentEllipseMinorAxis.Value;
                        break;
                    case SizeMetric.PixelArea:
                        sizeMetricCompare = particleAreaInMicronSquared;
                        break;
                    default:
                        throw new NotImplementedException($"Size metric {sizeMetricSettings.SizeMetric} is not implemented");
                }

                // A failing fragment yields null, which the Where step removes.
                return IsSizeValid(sizeMetricCompare, sizeMetricSettings) ? particle : null;
            })
                .Where(particle => particle != null)
                .Distinct();

            return filteredParticles.ToList();
        }

        private static bool IsSizeValid(double sizeMetricCompare, SizeMetricSettings sizeMetricSettings)
        {
            var isValid = true;
            // Both bounds are exclusive. With a minimum of 10, a value of exactly 10 fails, and so
            // does a value equal to the maximum. NaN passes, because both comparisons are false.
            var isInvalidForMinimumFilter = sizeMetricSettings.MinimumParticleSize.HasValue && sizeMetricCompare <= sizeMetricSettings.MinimumParticleSize;
            if (isInvalidForMinimumFilter)
                isValid = false;
            var isInvalidForMaximumFilter = sizeMetricSettings.MaximumParticleSize.HasValue && sizeMetricCompare >= sizeMetricSettings.MaximumParticleSize;
            if (isInvalidForMaximumFilter)
                isValid = false;
            return isValid;
        }

        public static int CountParticlesWithoutBoundaries(List<ParticleData> particles, ITileLayer tileSet)
        {
            // Counts fragments rather than particles, so a particle with two interior fragments
            // adds two. A fragment is excluded when its bounds start at left or top 0 or end at
            // the tile's pixel width or height; on a 1024-wide tile, a fragment whose Right is
            // 1024 is not counted.
            return particles.SelectMany(p => p.BseFragments).Count(
                particleBoundary =>
                    particleBoundary.BoundsWithinParticle.Left != 0 &&
                    particleBoundary.BoundsWithinParticle.Top != 0 &&
                    particleBoundary.BoundsWithinParticle.Right != tileSet.TilePixelWidth &&
                    particleBoundary.BoundsWithinParticle.Bottom != tileSet.TilePixelHeight);
        }
    }
}
