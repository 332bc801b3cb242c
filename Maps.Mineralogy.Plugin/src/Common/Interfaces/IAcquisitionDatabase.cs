/*
 * Declares a disposable store for acquisition results. It covers the tile-set entry, measured
 * points with their quantifications, and tile timing and performance. It also has lifecycle calls
 * to initialize, roll back and close with saving.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IAcquisitionDatabase : IDisposable
    {
        /// <summary>
        /// Points and quantifications arrive as two separate collections, and the signature leaves
        /// their pairing to the implementation.
        /// </summary>
        void SaveMeasuredPoints(ICollection<MeasuredPoint> measuredPoints, IEnumerable<QuantifiedElement> quantifications);

        void CreateOrUpdateTileSetEntry(Guid tileSetGuid, ISemConfiguration configuration, double bsePixelSizeInMicrons, double currentMnFwhmKv, double edsPixelSizeMicrons, IBSEThresholdValue backgroundThreshold, double bseDwellTimeInMicroseconds, double edsDwellTimeInMilliseconds, ScanningStrategy scanningStrategy);

        /// <summary>
        /// Records the tile's start time, duration in seconds, X-ray count, performance data and
        /// the segmentation settings used.
        /// </summary>
        void SaveTileAcquisitionResults(Guid tileSetGuid, DateTime acquistionStartTime, double totalAcquisitionTimeInSeconds, int xRaysCollected, AcquisitionPerformance acquisitionPerformanceData, Welteren.BasicTypes.Models.SegmentationSettings.SegmentationSettings segmentationSettings);

        int GetParticlesWithoutBoundaries(Guid tilesetId);

        void Initialize();

        void Rollback();

        void CloseAndSave();

        /// <summary>
        /// Exposes the dispose state, so callers can test whether the object is still usable
        /// instead of calling into a disposed one.
        /// </summary>
        bool Disposed { get; }
    }
}
