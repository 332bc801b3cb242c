/*
 * Stores acquisition results for one workspace in a measurement database. Initialize creates and
 * migrates the database, connects a context, applies journal, page-size and commit settings, and
 * takes the context's batch writer. After that, SaveMeasuredPoints queues point data on the
 * writer, and the tile-set and metrics methods read and write through the context. CloseAndSave
 * disposes the writer and the context and clears the open flag. Dispose throws while that flag is
 * set, so the required order is Initialize, the save calls, optionally Rollback, then
 * CloseAndSave, then Dispose.
 */
namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Rendario.Applications.SelveLix.BasicTypes.Models;
    using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
    using Rendario.Applications.SelveLix.Database;
    using Rendario.Applications.SelveLix.Database.Fluent3;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using Welteren.BasicTypes.Models.SegmentationSettings;
    using Welteren.Utils.Common;
    using ISemConfiguration = Rendario.Applications.SelveLix.BasicTypes.ISemConfiguration;

    /// <inheritdoc />
    public sealed class AcquisitionDatabase : IAcquisitionDatabase, IDisposable
    {
        /// <summary>
        /// Guards resourceHandleOpen together with the creation and teardown of the context and
        /// writer, so Initialize, CloseAndSave and Dispose's state check cannot interleave.
        /// </summary>
        private readonly object resourceCheckLock = new object();
        private IXRayDbContext context;
        private IBatchAcquisitionWriter batchAcquisitionWriter;
        private readonly string workspace;
        private readonly IXRayDbContextFactoryFactory xRayDbContextFactoryFactory;
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        /// <summary>
        /// True from a successful Initialize until CloseAndSave; Dispose refuses to complete while
        /// it is set.
        /// </summary>
        private bool resourceHandleOpen;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionDatabase"/> class.
        /// </summary>
        /// <param name="workspace">The acquisition workspace.</param>
        /// <param name="xRayDbContextFactoryFactory">A hook into an underlying database layer.</param>
        /// <param name="mineralogyLoggingService">A facade for the Mineralogy logging service.</param>
        public AcquisitionDatabase(string workspace, IXRayDbContextFactoryFactory xRayDbContextFactoryFactory, IMineralogyLoggingService mineralogyLoggingService)
        {
            this.workspace = workspace;
            this.xRayDbContextFactoryFactory = xRayDbContextFactoryFactory;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        /// <inheritdoc />
        public void SaveMeasuredPoints(ICollection<MeasuredPoint> measuredPoints, IEnumerable<QuantifiedElement> quantifications)
        {
            // The writer is null before Initialize and again after CloseAndSave, so a call outside
            // that window throws instead of being queued.
            if (batchAcquisitionWriter == null)
            {
                throw new NullReferenceException($"You must call 'Initialize' before calling 'SaveMeasuredPoints'");
            }

            batchAcquisitionWriter.EnqueueData(measuredPoints, quantifications);
        }

        /// <inheritdoc />
        public void CreateOrUpdateTileSetEntry(
            Guid tileSetGuid,
            ISemConfiguration configuration,
            double bsePixelSizeInMicrons,
            double currentMnFwhmKv,
            double edsPixelSizeMicrons,
            IBSEThresholdValue backgroundThreshold,
            double bseDwellTimeInMicroseconds,
            double edsDwellTimeInMilliseconds,
            ScanningStrategy scanningStrategy)
        {
            if (context == null)
            {
                throw new NullReferenceException($"You must call 'Initialize' before calling '{nameof(CreateOrUpdateTileSetEntry)}'");
            }

            // SingleOrDefault throws if more than one stored tile set has this id, so ids are
            // expected to be unique.
            var tileSet = context.TileSets.SingleOrDefault(t => t.Id == tileSetGuid);
            // The threshold is stored as an 8-bit pixel value, not in its original form.
            var bsethreshold = backgroundThreshold.As8BitPixelValue();
            // Every scanning strategy except Centroid maps to FullImage; Centroid maps to
            // Particle.
            var measurementMode = TileSet.MeasurementModes.FullImage;
            if (scanningStrategy == ScanningStrategy.Centroid)
            {
                measurementMode = TileSet.MeasurementModes.Particle;
            }

            // A new tile set gets a lookup row that maps its guid to itself, and the trailing
            // counters start at zero.
            if (tileSet == null)
            {
                tileSet = new TileSet(
                    tileSetGuid,
                    configuration,
                    bsePixelSizeInMicrons,
                    currentMnFwhmKv,
                    edsPixelSizeMicrons,
                    bsethreshold,
                    bseDwellTimeInMicroseconds,
                    edsDwellTimeInMilliseconds,
                    0,
                    0,
                    0,
                    0,
                    0);
                tileSet.MeasurementMode = measurementMode;
                context.TileSets.Add(tileSet);
                context.TileSetIdLookup.Add(new TileSetIdLookup(tileSetGuid, tileSetGuid));
                context.SaveChanges();
            }
            else
            {
                // An existing entry is overwritten in place with the same arguments and zeros as a
                // new one, and the measurement mode is re-applied.
                tileSet.Update(
                    configuration,
                    bsePixelSizeInMicrons,
                    currentMnFwhmKv,
                    edsPixelSizeMicrons,
                    bsethreshold,
                    bseDwellTimeInMicroseconds,
                    edsDwellTimeInMilliseconds,
                    0,
                    0,
                    0,
                    0,
                    0);
                tileSet.MeasurementMode = measurementMode;
            }

            // Persists the update branch, which makes no save of its own.
            context.SaveChanges();
        }

        /// <inheritdoc />
        public void SaveTileAcquisitionResults(
            Guid tileSetGuid,
            DateTime acquistionStartTime,
            double totalAcquisitionTimeInSeconds,
            int xRaysCollected,
            AcquisitionPerformance acquisitionPerformanceData,
            SegmentationSettings segmentationSettings)
        {
            if (context == null)
            {
                throw new NullReferenceException($"You must call 'Initialize' before calling 'SaveTileAcquisitionResults'");
            }

            var tileSet = context.TileSets.FirstOrDefault(ts => ts.Id == tileSetGuid);

            if (tileSet == null)
            {
                throw new InvalidOperationException($"Cannot finalize tile set entry as no tile set entry has been made for tile set guid {tileSetGuid}");
            }

            // Only the first results call for a tile set sets the start time; later calls keep the
            // earliest value.
            if (!tileSet.MeasurementStartTime.HasValue)
            {
                tileSet.MeasurementStartTime = acquistionStartTime;
            }

            // Elapsed time accumulates across calls: for example, 12.5 s followed by 7.5 s gives
            // 20 s.
            tileSet.ElapsedAcquisitionTime = tileSet.ElapsedAcquisitionTime + totalAcquisitionTimeInSeconds;

            var pixelsXrayed = tileSet.PixelsXrayed;
            // A stored count of -1 is treated as no count yet. For example, -1 plus 300 collected
            // gives 300, while 500 plus 300 gives 800.
            if (pixelsXrayed == -1)
            {
                pixelsXrayed = 0;
            }

            pixelsXrayed += xRaysCollected;
            tileSet.SetPixelsXrayed(pixelsXrayed);

            // Each call adds one metrics row; GetParticlesWithoutBoundaries later sums these rows
            // per tile set.
            context.AcquisitionPerformanceMetrics.Add(acquisitionPerformanceData);
            AddOrReplaceSegmentationSettings(segmentationSettings);
            // The tile-set changes, the metrics row and the segmentation settings are committed in
            // one save.
            context.SaveChanges();
        }

        /// <inheritdoc />
        public int GetParticlesWithoutBoundaries(Guid tilesetId)
        {
            if (context == null)
            {
                throw new NullReferenceException($"You must call 'Initialize' before calling 'GetParticlesWithoutBoundaries'");
            }

            // Casting to int? makes Sum return null instead of throwing when no rows match, and
            // that null becomes 0. For example, rows with 4 and 6 give 10.
            return context.AcquisitionPerformanceMetrics
                .Where(tid => tid.TileSet_Id == tilesetId)
                .Sum(pc => (int?)pc.ParticleCountForTermination) ?? 0;
        }

        /// <inheritdoc />
        public void Initialize()
        {
            // A second Initialize without CloseAndSave in between is rejected. This check reads
            // the writer before the lock is taken.
            if (batchAcquisitionWriter != null)
            {
                throw new InvalidOperationException($"Attempted to initialize for {workspace} but a previous instance is still initialized. Ensure you call 'RollBack' or 'CloseAndSave' first");
            }

            lock (resourceCheckLock)
            {
                // The schema is migrated before connecting, so the context always opens against
                // the latest layout.
                var factory = xRayDbContextFactoryFactory.CreateFactoryForEmptyMeasurementDb(workspace, null);
                factory.MigrateToLatest();
                context = factory.Connect();
                // The connection settings are applied before the batch writer is taken, so all
                // queued writes run under them.
                ApplyJournalModeToDatabase(context);
                batchAcquisitionWriter = context.BatchAcquisitionWriter;
                resourceHandleOpen = true;
            }
        }

        /// <inheritdoc />
        public void Rollback()
        {
            mineralogyLoggingService.Info($"Rolling back tile transaction.");
            // Rollback leaves the writer and context open, so CloseAndSave is still needed
            // afterwards. Before Initialize it only logs.
            batchAcquisitionWriter?.Rollback();
        }

        /// <inheritdoc />
        public void CloseAndSave()
        {
            // The null-conditional calls let CloseAndSave run without a prior Initialize.
            // Resetting both fields to null allows Initialize to be called again.
            lock (resourceCheckLock)
            {
                batchAcquisitionWriter?.Dispose();
                context?.Dispose();
                context = null;
                batchAcquisitionWriter = null;
                mineralogyLoggingService.Info($"Database context disposed.");
                XRayDbContextFactory.ReleaseXrayDatabaseLocks();
                resourceHandleOpen = false;
            }
        }

        /// <summary>
        /// Deletes every stored settings row before adding the new one, so after the next save the
        /// table holds only the settings from the latest call. The Any check skips the loop when
        /// the table is empty.
        /// </summary>
        private void AddOrReplaceSegmentationSettings(SegmentationSettings segmentationSettings)
        {
            if (context.AcquisitionSegmentationSettings.Any())
            {
                foreach (var storedSettings in context.AcquisitionSegmentationSettings)
                {
                    context.AcquisitionSegmentationSettings.Remove(storedSettings);
                }
            }

            context.AcquisitionSegmentationSettings.Add(segmentationSettings);
        }

        /// <summary>
        /// The commands need an open connection, so a closed one is opened first. The three
        /// statements then run in order on one command object.
        /// </summary>
        private static void ApplyJournalModeToDatabase(IXRayDbContext context)
        {
            if (context.DbConnection.State == ConnectionState.Closed)
            {
                context.DbConnection.Open();
            }

            using (var cmd = context.DbConnection.CreateCommand())
            {
                cmd.CommandText = RawSql.EnableDeleteJournal;
                cmd.ExecuteNonQuery();

                cmd.CommandText = RawSql.PageSize64k;
                cmd.ExecuteNonQuery();
                
                cmd.CommandText = RawSql.UseSynchronousDatabaseCommit;
                cmd.ExecuteNonQuery();
            }
        }

        /// <inheritdoc />
        public bool Disposed
        {
            get;
            private set;
        }

        /// <summary>
        /// Dispose of the object, freeing resources.
        /// </summary>
        public void Dispose()
        {
            // Once Dispose has completed, further calls return immediately.
            if (Disposed)
            {
                return;
            }

            // Before we dispose, we want to check if we're in a correct state
            lock (resourceCheckLock)
            {
                // The throw leaves Disposed false, so Dispose can be retried after CloseAndSave.
                if (resourceHandleOpen)
                {
                    throw new InvalidOperationException($"Managed resources within database not disposed of properly!");
                }
            }

            Disposed = true;
        }
    }
}
