/*
 * Processes one tile's X-ray spectra on a dedicated thread and stores the results in an
 * acquisition database and an X-ray spectra file. Producers hand in batches through two
 * lock-guarded queues, one for short-count and one for long-count spectra. The thread drains the
 * short-count queue first, then the long-count one, and each loop ends when its "all queued" flag
 * is set and its queue is empty. Short-count spectra are sorted by LongCountEdsProcessor into ones
 * saved now and ones held for longer acquisition, which later return as long-count batches. Each
 * saved spectrum is appended to the X-ray file, classified into quantified elements in parallel
 * and written to the database. StartProcessing starts the thread once, WaitForProcessingEnd or
 * Dispose waits for it, and a stop or cancellation rolls the database back.
 */
using BrukerService.Interface;
using BrukerService.Interface.Types;
using XRaySpectrum = BrukerService.Interface.Types.XRaySpectrum;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Rendario.Applications.Perseus.Base.Types;
using ImageProcessing.SampleSegmentation;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Welteren.BasicTypes.Models.SegmentationSettings;
using Welteren.Utils.Common.Collections;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    /// <summary>
    /// An instance can start its processing thread only once, because StartProcessing refuses a
    /// second thread.
    /// </summary>
    public class XRayProcessor : IXRayProcessor, IDisposable
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IAcquisitionDatabaseService databaseService;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;
        private readonly IElementClassifierFactory elementClassifierFactory;
        private readonly IMeasuredSpectrumFactoryBuilder measuredSpectrumFactoryBuilder;
        private readonly ILongCountMineralJudgeFactory longCountMineralJudgeFactory;
        private readonly IImageProperties imageProperties;

        /// <summary>
        /// When true, BuildConfiguration and BuildCalibration use simulatedSystemType and fixed
        /// values instead of the real system type, voltage and cached calibration.
        /// </summary>
        private bool useSimulatedResults;
        private string simulatedSystemType;

        private SampleSegmentationSettingsFileHandler sampleSegmentationSettingsFileHandler;
        private readonly string logName;
        /// <summary>
        /// Holds the failure seen by the processing thread, including errors while closing.
        /// WaitForProcessingEnd hands it back, and it stays null after a clean run.
        /// </summary>
        private Exception innerProcessException;
        /// <summary>
        /// Background task that builds elementClassifier. Classification waits on it first, and
        /// ProcessLoop waits for it before disposing resources.
        /// </summary>
        private Task elementClassifierCreationTask;
        private IElementClassifier elementClassifier;

        /// <summary>
        /// True from StartProcessing until ProcessLoop's cleanup has closed the database;
        /// WaitForProcessingToFinish polls it.
        /// </summary>
        public bool IsStillProcessing { get; private set; }
        /// <summary>
        /// Guards both batch queues and their sums, and is taken by producers, the processing
        /// thread and the waiting code.
        /// </summary>
        private readonly object processingQueueLock = new object();
        /// <summary>
        /// Short-count batches from producers; producers enqueue from other threads while the
        /// processing thread dequeues, so both queues are only touched under processingQueueLock.
        /// </summary>
        private readonly Queue<ProcessingBatch> processingBatchQueue = new Queue<ProcessingBatch>();
        private readonly Queue<ProcessingBatch> processingLongCountBatchQueue = new Queue<ProcessingBatch>();
        private readonly string tilesetMineralogyDataDir;
        /// <summary>
        /// Source of the channel energy, zero-peak channel offset and Mn FWHM used for the X-ray
        /// file and for the real-system calibration.
        /// </summary>
        private readonly XRaySpectrum cachedXrayInfo;
        /// <summary>
        /// Upper bound for WaitForProcessingToFinish; once exceeded, the wait throws
        /// TimeoutException instead of blocking.
        /// </summary>
        public TimeSpan DisposeTimeOutThreshold { get; set; } = TimeSpan.FromMinutes(15);

        private readonly List<IScanMap> scanMap;

        private TimeSpan saveSpectraTotalTime = TimeSpan.Zero;
        private TimeSpan classifyElementsTotalTime = TimeSpan.Zero;
        private TimeSpan saveQuantificationsTotalTime = TimeSpan.Zero;
        /// <summary>
        /// Index the next appended spectrum gets in the X-ray file. It is seeded from the file's
        /// existing spectra count, so new indices follow the stored ones.
        /// </summary>
        private int xRaysStored;
        /// <summary>
        /// Volatile because Dispose and Stop set these on a caller thread while the processing
        /// thread and its parallel classification loop read them.
        /// </summary>
        private volatile bool disposed;
        private volatile bool stopping;
        /// <summary>
        /// Spectra count of every batch queued, short and long, saved as the tile total at the end.
        /// </summary>
        private int totalxRayCount;
        /// <summary>
        /// Taken from each processed batch in turn, so the value saved is the last processed
        /// batch's.
        /// </summary>
        private TimeSpan totalAcquisitionTime;
        /// <summary>
        /// Created by Initialize on the processing thread, so it is null until that thread has
        /// started initializing.
        /// </summary>
        public LongCountEdsProcessor EdsLongCountManager
        {
            get;
            private set;
        }
        private bool allBatchesAreQueued;
        public bool IsBaseCountStillProcessing { get; private set; }
        /// <summary>
        /// Once set, the short-count loop ends as soon as its queue is empty. AllBatchesAreQueued
        /// does the same for the long-count loop, which runs only after the short-count loop has
        /// ended.
        /// </summary>
        public bool AllBaseCountBatchesAreQueued { get; set; }
        /// <summary>
        /// Live view of every element quantification saved so far, appended by the processing
        /// thread after each database save.
        /// </summary>
        public IEnumerable<QuantifiedElement> QuantificationResults => elementQuantResults;
        public bool AllBatchesAreQueued
        {
            get => allBatchesAreQueued;
            set
            {
                mineralogyLoggingService.Info($"{logName} IsAllBatchesQueued set to {value}");
                allBatchesAreQueued = value;
            }
        }
        /// <summary>
        /// Created once by StartProcessing, then joined and cleared by Dispose.
        /// </summary>
        private Thread xrayProcessorThread;
        /// <summary>
        /// Recipe name that turns off long-count mineral detection; it is compared ignoring case.
        /// </summary>
        public const string DefaultRecipeNameForNoMineralProcessing = "none";
        /// <summary>
        /// Idle wait of each processing loop between polls of an empty queue.
        /// </summary>
        public int DefaultProcessorSleepTimeoutMilliseconds { get; set; } = 1000;
        private SampleSegmentationSettings sampleSegmentationSettings;
        private CancellationToken cancellationToken;
        public bool Initialized { get; private set; }
        private readonly LinkedList<QuantifiedElement> elementQuantResults = new LinkedList<QuantifiedElement>();

        private readonly int tileX;
        private readonly int tileY;
        private readonly Guid tileSetId;
        private readonly double edsDwellTimeInMs;
        private readonly string bseImageFile;
        private readonly double bseDwellTimeInMicroSeconds;
        private readonly double xRaySpacingInUm;
        private readonly string systemType;
        private readonly BrukerDetectorType brukerDetectorType;
        private readonly double highVoltageInKv;
        private readonly string nanominRecipeName;
        private readonly IBSEThresholdValue backgroundThreshold;
        private readonly ScanningStrategy scanningStrategy;
        private readonly Length tileHFW;
        private readonly Action<String> statusChangedCallback;
        /// <summary>
        /// Set at construction, so the saved acquisition start and the performance record count
        /// time from creation of the processor, not from StartProcessing.
        /// </summary>
        private DateTime measurementStartTime { get; }

        public XRayProcessor(IMineralogyLoggingService mineralogyLoggingService,
            IAcquisitionDatabaseService databaseService,
            IMeltetraDatabaseService meltetraDatabaseService,
            IElementClassifierFactory elementClassifierFactory,
            IMeasuredSpectrumFactoryBuilder measuredSpectrumFactoryBuilder,
            ILongCountMineralJudgeFactory longCountMineralJudgeFactory,
            IImageProperties imageProperties,
            bool useSimulatedResults,
            string simulatedSystemType,
            string tilesetMineralogyDataDir,
            XRaySpectrum cachedXrayInfo,
            SampleSegmentationSettings sampleSegmentationSettings,
            List<IScanMap> scanMap,
            int tileX,
            int tileY,
            Guid tileSetId,
            double edsDwellTimeInMs,
            string bseImageFile,
            double bseDwellTimeInMicroSeconds,
            double xRaySpacingInUm,
            string systemType,
            BrukerDetectorType brukerDetectorType,
            double highVoltageInKv,
            string nanominProcessingRecipeName,
            IBSEThresholdValue backgroundThreshold,
            ScanningStrategy scanningStrategy,
            Length tileHFW,
            Action<string> statusChangedCallback)
        {
            this.tileX = tileX;
            this.tileY = tileY;
            this.tileSetId = tileSetId;
            this.edsDwellTimeInMs = edsDwellTimeInMs;
            this.bseImageFile = bseImageFile;
            this.bseDwellTimeInMicroSeconds = bseDwellTimeInMicroSeconds;
            this.xRaySpacingInUm = xRaySpacingInUm;
            this.systemType = systemType;
            this.brukerDetectorType = brukerDetectorType;
            this.highVoltageInKv = highVoltageInKv;
            this.nanominRecipeName = nanominProcessingRecipeName;
            this.backgroundThreshold = backgroundThreshold;
            this.scanningStrategy = scanningStrategy;
            this.tileHFW = tileHFW;

            this.mineralogyLoggingService = mineralogyLoggingService;
            this.databaseService = databaseService;
            this.meltetraDatabaseService = meltetraDatabaseService;
            this.elementClassifierFactory = elementClassifierFactory;
            this.measuredSpectrumFactoryBuilder = measuredSpectrumFactoryBuilder;
            this.longCountMineralJudgeFactory = longCountMineralJudgeFactory;
            this.imageProperties = imageProperties;

            this.useSimulatedResults = useSimulatedResults;
            this.simulatedSystemType = simulatedSystemType;
            this.sampleSegmentationSettings = sampleSegmentationSettings;

            this.tilesetMineralogyDataDir = tilesetMineralogyDataDir;
            this.cachedXrayInfo = cachedXrayInfo;

            this.scanMap = scanMap;

            logName = $"[XRayProcessor x:{this.tileX} y:{this.tileY})]";
            measurementStartTime = DateTime.Now;
            sampleSegmentationSettingsFileHandler = new SampleSegmentationSettingsFileHandler();
            this.statusChangedCallback = statusChangedCallback;
        }

        public void StartProcessing(CancellationToken cancellationToken)
        {
            if (xrayProcessorThread != null)
            {
                throw new InvalidOperationException("Background processing thread already started");
            }
            // The flags are set before the thread starts, so a caller polling IsStillProcessing
            // right after this method returns sees true even if the thread has not yet run.
            this.cancellationToken = cancellationToken;
            IsStillProcessing = true;
            IsBaseCountStillProcessing = true;
            AllBaseCountBatchesAreQueued = false;
            AllBatchesAreQueued = false;

            ManualResetEvent processorLoopStarted = new ManualResetEvent(false);

            // Apart from its name and priority the thread uses default settings, so it is a
            // foreground thread. ProcessLoop records its own failures in innerProcessException, so
            // this catch only logs what escapes.
            xrayProcessorThread = new Thread(() =>
            {
                processorLoopStarted.Set();

                try
                {
                    // execute this background thread's workload
                    ProcessLoop();
                }
                catch (Exception e)
                {
                    mineralogyLoggingService.Error(logName + " Unhandled exception caught processing xrays. Processing thread has died: " + e.Message + "\r\n" + e.StackTrace, null);
                }
            })
            {
                Name = "XrayProcessorThread",
                Priority = ThreadPriority.BelowNormal
            };
            xrayProcessorThread.Start();

            // Wait until processorLoop above is executed to prevent race condition
            // because of the possibility that the main thread can acquire enough 
            // XRays before the processor thread is able to start
            processorLoopStarted.WaitOne();
        }
        /// <summary>
        /// Shared by both public queue methods. It enqueues under the lock and adds the batch's
        /// spectra to totalxRayCount. It builds the queue-state message inside the lock so the
        /// count and the sum agree, and logs it only after the lock is released.
        /// </summary>
        private void EnqueueBatchImpl(Queue<ProcessingBatch> destination, ProcessingBatch processingBatch)
        {
            string queueStateLogString;
            lock (processingQueueLock)
            {
                destination.Enqueue(processingBatch);
                totalxRayCount += processingBatch.Count;
                queueStateLogString = $"{logName} Queue state: {destination.Count} batches of {destination.Sum(i => i.Count)} spectra";
            }
            mineralogyLoggingService.Info(queueStateLogString);
        }

        /// <summary>
        /// Batches put here go to ProcessLongCountBatch, which adds them to earlier short-count
        /// spectra. They are handled only after the short-count loop has ended.
        /// </summary>
        public void QueueLongCountProcessingBatch(ProcessingBatch processingBatch)
        {
            mineralogyLoggingService.Info($"{logName} QueueLongCountProcessingBatch processingBatchSize: {processingBatch.Count}...");
            EnqueueBatchImpl(processingLongCountBatchQueue, processingBatch);
        }
        public void QueueProcessingBatch(ProcessingBatch processingBatch)
        {
            mineralogyLoggingService.Info($"{logName} QueueProcessingBatch processingBatchSize: {processingBatch.Count}...");
            EnqueueBatchImpl(processingBatchQueue, processingBatch);
        }

        /// <summary>
        /// Only raises a flag. The running batch finishes, then the loop breaks and ProcessLoop
        /// rolls back; parallel classification also checks the flag between points.
        /// </summary>
        public void Stop()
        {
            stopping = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        private bool notifyProgress = false;
        /// <summary>
        /// Progress messages go through statusChangedCallback after each processed batch, but only
        /// while this is on.
        /// </summary>
        public void StartNotifyingProgress()
        {
            notifyProgress = true;
        }
        public void StopNotifyingProgress()
        {
            notifyProgress = false;
        }
        /// <summary>
        /// Counts the spectra still waiting in both queues. For example, short batches of 500 and
        /// 300 plus a long batch of 200 give "remaining: 1000". The callback runs outside the lock.
        /// </summary>
        private void NotifyProgress()
        {
            if (!notifyProgress)
            {
                return;
            }
            int remaining = 0;
            lock (processingQueueLock)
            {
                remaining = processingBatchQueue.Sum(i => i.Count) + processingLongCountBatchQueue.Sum(i => i.Count);
            }
            statusChangedCallback($"Processing XRays... (remaining: {remaining})");
        }

        /// <summary>
        /// Each call creates and initializes a separate database for the tile set; the caller must
        /// close, save and dispose it.
        /// </summary>
        private IAcquisitionDatabase InitializeDatabase()
        {
            var database = databaseService.CreateDatabase(tileSetId, tilesetMineralogyDataDir);
            database.Initialize();
            return database;
        }

        /// <summary>
        /// Drains one queue until done. After each batch or idle sleep it checks, in order:
        /// completion (flag set and queue empty), then stop or cancellation, then disposal. It
        /// returns true only for stop or cancellation; disposal throws. Because the check follows
        /// the sleep, an already finished queue still costs one sleep, one second with the default.
        /// </summary>
        private bool ProcessXrayBatchesImpl(
            IAcquisitionDatabase database,
            IXrayIO xRayIO,
            Queue<ProcessingBatch> queue,
            Action<ProcessingBatch, IAcquisitionDatabase, IXrayIO> processBatch,
            Func<bool> allBatchesQueued,
            string logDescription,
            out int totalXraysProcessed)
        {
            bool cancelled = false;
            totalXraysProcessed = 0;
            bool queueIsEmptyAfterCheck = false;
            do
            {
                // Returns null rather than blocking when the queue is empty.
                ProcessingBatch processingBatch = GetNextBatchImpl(processingQueueLock, queue);

                if (processingBatch != null)
                {
                    // Exceptions from the batch handler leave this loop and reach ProcessLoop's
                    // catch.
                    processBatch(processingBatch, database, xRayIO);
                    totalXraysProcessed += processingBatch.Count;

                    NotifyProgress();
                }
                else
                {
                    Thread.Sleep(DefaultProcessorSleepTimeoutMilliseconds);
                }
                // Reads the queue under the same lock that producers hold while enqueuing.
                lock (processingQueueLock)
                {
                    queueIsEmptyAfterCheck = allBatchesQueued() && !queue.Any();
                }
                if (queueIsEmptyAfterCheck)
                {
                    mineralogyLoggingService.Info($"{logName}{logDescription} Breaking processing loop due to all batches have being queued and no batches are left to process.");
                    break;
                }

                if (stopping || cancellationToken.IsCancellationRequested)
                {
                    mineralogyLoggingService.Info($"{logName}{logDescription} Breaking processing loop due to stop request.");
                    cancelled = true;
                    break;
                }

                // Dispose sets this before it waits. A loop still running at disposal therefore
                // ends here with ObjectDisposedException, which ProcessLoop turns into a rollback.
                if (disposed)
                {
                    string message = $"{logName}{logDescription} Breaking processing loop due to dispose request.";
                    mineralogyLoggingService.Error(message, null);
                    throw new ObjectDisposedException(message);
                }
            } while (true);
            return cancelled;
        }

        private bool ProcessAllXrayBatches(IAcquisitionDatabase database,
            IXrayIO xRayIO,
            out int totalShortCountXraysProcessed)
        {
            Func<bool> f = () => AllBaseCountBatchesAreQueued;
            bool cancelled = ProcessXrayBatchesImpl(
                database,
                xRayIO,
                processingBatchQueue,
                ProcessBatch,
                f,
                "(Short Count)",
                out totalShortCountXraysProcessed);
            // Cleared even when cancelled, so callers watching the short-count phase stop waiting
            // once this loop ends. If an exception skips this line, ProcessLoop clears the flag in
            // its finally.
            IsBaseCountStillProcessing = false;
            return cancelled;
        }

        /// <summary>
        /// Runs only after the short-count loop ended without a stop; its end is governed by
        /// AllBatchesAreQueued.
        /// </summary>
        private bool ProcessAllLongCountXrayBatches(IAcquisitionDatabase database,
            IXrayIO xRayIO,
            out int totalLongCountXraysProcessed)
        {
            Func<bool> f = () => AllBatchesAreQueued;
            return ProcessXrayBatchesImpl(
                database,
                xRayIO,
                processingLongCountBatchQueue,
                ProcessLongCountBatch,
                f,
                "(Long Count)",
                out totalLongCountXraysProcessed);
        }

        /// <summary>
        /// Body of the processing thread. It opens the database and X-ray file, runs Initialize,
        /// drains the short-count queue and then the long-count queue, and on a normal end saves
        /// the tile results. A stop rolls back; a failure is logged, recorded and rolled back.
        /// Cleanup always closes the database and clears the processing flags. It then waits for
        /// the classifier task before disposing the long-count manager and the X-ray file.
        /// </summary>
        private void ProcessLoop()
        {
            IAcquisitionDatabase database;

            try
            {
                database = InitializeDatabase();
            }
            catch (Exception e)
            {
                // Without a database nothing can be rolled back or closed, so the flags are
                // cleared here to release waiters, and the exception goes to the thread's catch.
                innerProcessException = new InvalidOperationException("Unable to initialize database", e);
                IsStillProcessing = false;
                IsBaseCountStillProcessing = false;
                throw innerProcessException;
            }

            IXrayIO xRayIO = null;
            try
            {
                xRayIO = databaseService.GetXRayIO(tilesetMineralogyDataDir);
                // Example: a file already holding 300 spectra makes the first new spectrum's index
                // 300.
                xRaysStored = (int)xRayIO.SpectraCount;

                // Must run before the loops, which use the EdsLongCountManager and
                // elementClassifierCreationTask that Initialize creates.
                Initialize(database, xRayIO);

                DateTime methodIloopStartTime = DateTime.Now;
                bool shouldStop = ProcessAllXrayBatches(database, xRayIO, out int totalShortCountXraysProcessed);
                double firstLoopSecs = (DateTime.Now - methodIloopStartTime).TotalSeconds;

                double secondLoopSecs = 0;
                int totalLongCountXraysProcessed = 0;

                if (!shouldStop)
                {
                    DateTime longCountProcessIloopStartTime = DateTime.Now;
                    shouldStop = ProcessAllLongCountXrayBatches(database, xRayIO, out totalLongCountXraysProcessed);
                    // Long-count time is recorded only when that loop handled any spectra;
                    // otherwise it stays 0.
                    if (totalLongCountXraysProcessed > 0)
                    {
                        secondLoopSecs = (DateTime.Now - longCountProcessIloopStartTime).TotalSeconds;
                    }
                }

                // Covers a stop in either loop; the finally blocks still close and dispose
                // resources.
                if (shouldStop)
                {
                    mineralogyLoggingService.Info($"{logName} Processing manually stopped. Rolling back changes.");
                    database.Rollback();
                    return;
                }

                mineralogyLoggingService.Info($"{logName} Finished processing. Saving tile acquistion results to db...");

                var tile = new Point(tileX, tileY);
                // The first scan map gives the particle count without boundaries, and the
                // remaining maps count as boundaries. For example, maps of 100, 20 and 5 particles
                // give 100 and 25. An empty scanMap throws here and is handled by the catch below.
                var particlesWithoutBoundaries = scanMap.First().Particles.Count;
                var totalPointsMeasured = scanMap.First().ParticleCountWithoutBoundaries;
                var boundariesMeasured = scanMap.Sum(s => s.Particles.Count) - particlesWithoutBoundaries;
                AcquisitionPerformance performance = AcquisitionPerformance.CreateNew(tileSetId, tile, -1, -1,
                    firstLoopSecs, secondLoopSecs, totalShortCountXraysProcessed, totalLongCountXraysProcessed, measurementStartTime, DateTime.Now,
                    particlesWithoutBoundaries, totalPointsMeasured, boundariesMeasured);
                GrainSegmentationAlgorithm gst = GrainSegmentationAlgorithm.Thresholding;
                ParticleSplitterAlgorithm splitRules = ParticleSplitterAlgorithm.CommonBoundary;
                // The segmentation settings, serialized to a string, are stored together with
                // fixed thresholding and common-boundary algorithm names.
                string width = sampleSegmentationSettingsFileHandler.WriteToMemory(sampleSegmentationSettings);
                SegmentationSettings mySeg = SegmentationSettings.CreateNew(tileSetId, splitRules.ToString(), gst.ToString(), width);
                database.SaveTileAcquisitionResults(tileSetId, measurementStartTime, totalAcquisitionTime.TotalSeconds, totalxRayCount, performance, mySeg);
            }
            catch (Exception e)
            {
                string TMESSAGE;
                // A NotSupportedException wrapped one level deep keeps its own message; any other
                // failure gets a generic one. Either way the original exception is kept as the
                // inner exception.
                if (e.InnerException != null && e.InnerException is System.NotSupportedException)
                    TMESSAGE = e.InnerException.Message;
                else
                    TMESSAGE = $"{logName} Unknown error during processing. Rolling back changes.";
                mineralogyLoggingService.Error(TMESSAGE, e);
                innerProcessException = new Exception(TMESSAGE, e);
                database.Rollback();
            }
            finally
            {
                // A close error is wrapped with the storage location and any earlier failure
                // message, and replaces innerProcessException so both reach the caller.
                try
                {
                    database.CloseAndSave();
                    database.Dispose();
                }
                catch (Exception e)
                {
                    string extraMessage = innerProcessException == null
                        ? "Ensure you have a network connection and disk space available at '" + tilesetMineralogyDataDir + "'"
                        : "Ensure you have a network connection and disk space available at '" +  tilesetMineralogyDataDir + "' " + innerProcessException.Message;
                    innerProcessException = new Exception("Error trying to close database." + extraMessage, e);
                }
                finally
                {
                    // The flags are cleared in an inner finally, so waiters are released even when
                    // closing fails.
                    database = null;
                    IsStillProcessing = false;
                    IsBaseCountStillProcessing = false;
                }

                try
                {
                    // The classifier may still be building if no batch needed it, so it is awaited
                    // before the remaining resources are disposed.
                    elementClassifierCreationTask?.Wait();

                    EdsLongCountManager?.Dispose();
                    xRayIO?.Dispose();
                }
                catch (Exception e)
                {
                    string extraMessage = innerProcessException == null
                        ? "Ensure you have a network connection and disk space available at '" + tilesetMineralogyDataDir + "'"
                        : "Ensure you have a network connection and disk space available at '" + tilesetMineralogyDataDir + "' " + innerProcessException.Message;
                    innerProcessException = new Exception("Error trying to close xray file." + extraMessage, e);
                }
                finally
                {
                    xRayIO = null;
                }
            }
        }
        /// <summary>
        /// Opens its own database instance, separate from the processing thread's. Any failure,
        /// including one in the query itself, is reported as a database initialization error.
        /// </summary>
        public int GetParticlesWithoutBoundaries()
        {
            IAcquisitionDatabase database = null;
            try
            {
                database = InitializeDatabase();
                return database.GetParticlesWithoutBoundaries(this.tileSetId);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Unable to initialize database", ex);
            }
            finally
            {
                if (database != null)
                {
                    database.CloseAndSave();
                    database.Dispose();
                }
            }
        }
        /// <summary>
        /// Static and given the lock explicitly; both queues share processingQueueLock.
        /// </summary>
        private static ProcessingBatch GetNextBatchImpl(object concurrentQueueLock, Queue<ProcessingBatch> queue)
        {
            lock (concurrentQueueLock)
            {
                if (queue.Any())
                {
                    return queue.Dequeue();
                }
                return null;
            }
        }
        /// <summary>
        /// Order matters here. Metadata is written to the X-ray file before the spectrum factory is
        /// built from that file's properties, so the factory sees the channel energy, zero-peak
        /// offset and configuration just set.
        /// </summary>
        private void Initialize(IAcquisitionDatabase database, IXrayIO xRayIO)
        {
            IEdsSystemCalibration currentSystemCalibration = BuildCalibration();
            SystemConfiguration currentSystemConfiguration = BuildConfiguration();

            string initializeLogString = $"Xray Processor calibration/configuration:\n\n" +
                $"Calibration Setup:\n" +
                $"  CountRateCalibration: {currentSystemCalibration.CountRateCalibration}\n" +
                $"  CurrentMnFwhmKv: {currentSystemCalibration.CurrentMnFwhmKv}\n\n" +
                "Configuration Setup\n" +
                $"  BeamVoltageKeV: {currentSystemConfiguration.BeamVoltageKeV}\n" +
                $"  SEMModel: {currentSystemConfiguration.SEMModel}\n" +
                $" XRayDetectorModel: {currentSystemConfiguration.XRayDetectorModel}";

            mineralogyLoggingService.Info($"{logName} {initializeLogString}");
            SaveEdsMetadataToXrayFile(xRayIO, currentSystemConfiguration, currentSystemCalibration);
            SaveNewTileSetAcquisition(currentSystemConfiguration, currentSystemCalibration, bseImageFile, database);

            // Built off-thread, so the processing loops start while it runs;
            // QuantifySpectraAndSaveMeasuredPointsAndElementsToDatabase waits for it before
            // classifying.
            elementClassifierCreationTask = Task.Run(() =>
            {
                elementClassifier = elementClassifierFactory.CreateClassifier(meltetraDatabaseService, currentSystemConfiguration, currentSystemCalibration);
            });

            IMeasuredSpectrumFactory measuredSpectrumFactory = measuredSpectrumFactoryBuilder.Create(xRayIO.SemConfiguration,
                xRayIO.ChannelEnergyKeV,
                xRayIO.ZeroPeakChannelOffset,
                xRayIO.ZeroPeakChannelOffset,
                xRayIO.MnFwHmKv);

            EdsLongCountManager = new LongCountEdsProcessor(mineralogyLoggingService, measuredSpectrumFactory, edsDwellTimeInMs);

            // Long-count detection starts only when a recipe other than "none" is named. The
            // manager is created either way, because ProcessBatch always calls it.
            if (ProcessingRecipeSelected())
            {
                EdsLongCountManager.StartCreatingLongCountDetection(meltetraDatabaseService,
                    longCountMineralJudgeFactory,
                    currentSystemCalibration,
                    currentSystemConfiguration,
                    edsDwellTimeInMs,
                    xRaySpacingInUm,
                    nanominRecipeName);
            }
            else
            {
                mineralogyLoggingService.Info("no processing recipe selected. No Mineral searching will occurr.");
            }
            Initialized = true;
        }
        /// <summary>
        /// Handles a batch of long-count spectra. The manager adds them to the earlier short-count
        /// spectra it holds, and the results are saved with the long-acquisition flag set.
        /// </summary>
        private void ProcessLongCountBatch(ProcessingBatch processingBatch,
            IAcquisitionDatabase database,
            IXrayIO xRayIO)
        {
            try
            {
                // This reads the queue under the lock, so producers cannot change it while it is counted.
                lock (processingQueueLock)
                {
                    mineralogyLoggingService.Info($"{logName} Queue state:  {processingLongCountBatchQueue.Count} batches of {processingLongCountBatchQueue.Sum(i => i.Count)} spectra");
                }
                // Overwritten per batch, so the last batch's acquisition time is the one saved.
                totalAcquisitionTime = processingBatch.TileAcquisitionTime;

                var longCountLocationAndOriginalSpecta = EdsLongCountManager.AddLongCountSpectraToPreviousShortCountSpectra(processingBatch);

                QuantifySpectraAndSaveMeasuredPointsAndElementsToDatabase(longCountLocationAndOriginalSpecta, database, xRayIO, forceMeasuredPointsAsLongCount: true);
            }
            catch (Exception e)
            {
                mineralogyLoggingService.Error($"{logName} Error processing long count batch of({processingBatch.Count} xrays).", e);
                // Rethrown so the loop stops and ProcessLoop rolls back, as for a short-count batch.
                throw;
            }
        }

        /// <summary>
        /// Splits a short-count batch three ways through IdentifyLongCountSpectra. Standard spectra
        /// are saved unflagged, and spectra already meeting the photon-count requirement are saved
        /// flagged as long acquisition. Long-count spectra are only queued for further acquisition
        /// and are saved later through long-count batches. A missing or empty group is skipped.
        /// </summary>
        private void ProcessBatch(ProcessingBatch processingBatch,
            IAcquisitionDatabase database,
            IXrayIO xRayIO)
        {
            try
            {
                lock (processingQueueLock)
                {
                    mineralogyLoggingService.Info($"{logName} Queue state:  {processingBatchQueue.Count} batches of {processingBatchQueue.Sum(i => i.Count)} spectra");
                }

                totalAcquisitionTime = processingBatch.TileAcquisitionTime;

                IReadOnlyDictionary<LongCountEdsProcessor.SpectraClassification, IReadOnlyCollection<LongCountEdsProcessor.SpectraClassificationInfo>> classifiedSpectra =
                    EdsLongCountManager.IdentifyLongCountSpectra(processingBatch.SpectraWithXrayLocation);

                // Save Spectra that can be quantified with existing minerals
                if (classifiedSpectra.TryGetValue(LongCountEdsProcessor.SpectraClassification.Standard, out var regularShortCountSpectra)
                    && regularShortCountSpectra.Any())
                {
                    QuantifySpectraAndSaveMeasuredPointsAndElementsToDatabase(regularShortCountSpectra.Select(s => s.SpectrumAndLocation), database, xRayIO, forceMeasuredPointsAsLongCount: false);
                }

                // Save spectra that have been re-classified as short count (can be quantified with existing minerals)
                if (classifiedSpectra.TryGetValue(LongCountEdsProcessor.SpectraClassification.LongCountButAlreadySatisfiesPhotonCountRequirement, out var reclassifiedAsShortCountSpectra) &&
                    reclassifiedAsShortCountSpectra.Any())
                {
                    QuantifySpectraAndSaveMeasuredPointsAndElementsToDatabase(reclassifiedAsShortCountSpectra.Select(s => s.SpectrumAndLocation), database, xRayIO, forceMeasuredPointsAsLongCount: true);
                }

                // Queue up spectra that cannot be quantified with existing minerals for additional processing as long count
                if (classifiedSpectra.TryGetValue(LongCountEdsProcessor.SpectraClassification.LongCount, out var longCountSpectra) &&
                    longCountSpectra.Any())
                {
                    EdsLongCountManager.QueueUpLongCountSpectraForAdditionalAcquisition(longCountSpectra);
                }
            }
            catch (Exception e)
            {
                mineralogyLoggingService.Error($"{logName} Error processing batch of({processingBatch.Count} xrays).", e);
                // Rethrown so the loop stops and ProcessLoop rolls back.
                throw e;
            }
        }

        /// <summary>
        /// Appends the spectra to the X-ray file and classifies each measured point in parallel
        /// into quantified elements. It then saves the points and quantifications in one database
        /// call and keeps the elements in elementQuantResults. A stop during classification returns
        /// before the database save, but the spectra stay appended to the file.
        /// </summary>
        private void QuantifySpectraAndSaveMeasuredPointsAndElementsToDatabase(IEnumerable<ISpectrumAndLocation> spectraToSave,
            IAcquisitionDatabase database, IXrayIO xRayIO, bool forceMeasuredPointsAsLongCount)
        {
            var saveSpectraStartTime = DateTime.Now;
            // SaveSpectra returns a filled list, so enumerating measuredPoints again in the
            // parallel loop and in the save below does not append spectra a second time.
            IEnumerable<IMeasuredPointWrapper> measuredPoints = SaveSpectra(spectraToSave, xRayIO, forceMeasuredPointsAsLongCount);
            this.saveSpectraTotalTime += DateTime.Now - saveSpectraStartTime;
            ConcurrentBag<QuantifiedElement> quantifications = new ConcurrentBag<QuantifiedElement>();

            // Blocks until the background classifier exists, because elementClassifier is null
            // before then.
            elementClassifierCreationTask.Wait();
            int processorCount = Environment.ProcessorCount;
            // Each worker keeps its own running classification time, starting at zero, and adds it
            // to classifyElementsTotalTime once, in the final callback.
            Parallel.ForEach(measuredPoints, new ParallelOptions { MaxDegreeOfParallelism = processorCount },
                () => TimeSpan.Zero,
                (measuredPoint, loopState, thisThreadCumulativeProcessingTime) =>
            {
                TimeSpan thisSpectrumProcessingTime = TimeSpan.Zero;

                var classifyElementsStartTime = DateTime.Now;
                foreach (var quantifiedElementWrapper in elementClassifier.Classify(measuredPoint))
                {
                    quantifications.Add(quantifiedElementWrapper.QuantifiedElement);
                }
                thisSpectrumProcessingTime += DateTime.Now - classifyElementsStartTime;

                // Break keeps later points from starting, while points before it may still
                // complete.
                if (stopping)
                {
                    mineralogyLoggingService.Info(logName + " breaking out of parallel loop classification of measured points due to stop request.");
                    loopState.Break();
                }

                thisThreadCumulativeProcessingTime = thisThreadCumulativeProcessingTime.Add(thisSpectrumProcessingTime);
                return thisThreadCumulativeProcessingTime;
            },
            (TimeSpan totalProcessingTimesFromThreads) =>
            {
                classifyElementsTotalTime += totalProcessingTimesFromThreads;
            });

            if (stopping)
            {
                mineralogyLoggingService.Info(logName + " breaking out of classification of measured points due to stop request.");
                return;
            }

            // Passes the points and the quantifications of the whole call together in one save.
            database.SaveMeasuredPoints(measuredPoints.Select(mpw => mpw.MeasuredPoint).ToList(), quantifications.ToList());
            quantifications.ForEach(element => elementQuantResults.AddLast(element));
        }

        /// <summary>
        /// Gives each spectrum the next X-ray file index before appending its channel counts, so a
        /// point's index matches its spectrum's position in the file. The long flag is only ever
        /// turned on here, never off.
        /// </summary>
        private IEnumerable<IMeasuredPointWrapper> SaveSpectra(IEnumerable<ISpectrumAndLocation> spectra, IXrayIO xRayIO, bool forceMeasuredPointsAsLongCount)
        {
            MeasuredPointCreator measuredPointsCreator = new MeasuredPointCreator();
            List<IMeasuredPointWrapper> measuredPoints = new List<IMeasuredPointWrapper>();

            foreach (var spectrumAndLocation in spectra)
            {
                ISpectrum spectrum = spectrumAndLocation.Spectrum;
                XRayLocation xRayLocation = spectrumAndLocation.Location;
                int newIndex = xRaysStored++;

                xRayIO.AppendSpectra(spectrum.ChannelCounts.ToArray());

                MeasuredPoint measuredPoint = measuredPointsCreator.CreateMeasuredPointFromXray(spectrumAndLocation, new Point(tileX, tileY), newIndex);
                if (forceMeasuredPointsAsLongCount)
                {
                    measuredPoint.IsLongAcquisition = true;
                }

                measuredPoints.Add(new MeasuredPointWrapper(measuredPoint, spectrum, xRayLocation));
            }

            return measuredPoints;
        }

        /// <summary>
        /// Simulated runs take the simulated system type and a fixed 20.0 in place of
        /// highVoltageInKv; the detector description is the same in both branches.
        /// </summary>
        private SystemConfiguration BuildConfiguration()
        {
            if (useSimulatedResults)
            {
                return new SystemConfiguration(simulatedSystemType, brukerDetectorType.GetDescription(), 20.0);
            }
            return new SystemConfiguration(systemType, brukerDetectorType.GetDescription(), highVoltageInKv);
        }

        /// <summary>
        /// Simulated runs use a fixed Mn FWHM value, and real runs use the one from the cached
        /// X-ray info. The second argument is 1.0 in both.
        /// </summary>
        private IEdsSystemCalibration BuildCalibration()
        {
            if (useSimulatedResults)
            {
                return new SystemCalibration(0.2345678901, 1.0);
            }
            return new SystemCalibration(cachedXrayInfo.MnFWHMKeV, 1.0);
        }

        /// <summary>
        /// Sets file metadata that Initialize's spectrum factory reads afterwards. The channel
        /// offset is cast to ushort, which in an unchecked context wraps any value outside 0 to
        /// 65535.
        /// </summary>
        private void SaveEdsMetadataToXrayFile(IXrayIO xrayIO,
            ISemConfiguration configuration,
            IEdsSystemCalibration calibration)
        {
            mineralogyLoggingService.Info(logName + " Preparing XRayIO file...");
            xrayIO.BatchProcessingMode = true;
            xrayIO.SemConfiguration = configuration;
            xrayIO.EdsCalibration = calibration;
            xrayIO.CopperCountRate = 1;
            xrayIO.ChannelEnergyKeV = cachedXrayInfo.ChannelEnergyKeV;
            xrayIO.ZeroPeakChannelOffset = (ushort)cachedXrayInfo.ChannelOffset;

            mineralogyLoggingService.Info(logName + " Preparing XRayIO file done");
        }

        /// <summary>
        /// Stores the tile set settings, including the field width per pixel: tile HFW in
        /// micrometers divided by image width. For example, 200 µm over 1000 pixels gives 0.2 µm. A
        /// missing Mn FWHM is stored as 0.
        /// </summary>
        private void SaveNewTileSetAcquisition(
            ISemConfiguration configuration,
            IEdsSystemCalibration calibration,
            string inputImageFile,
            IAcquisitionDatabase database)
        {
            Guid tileSetId = this.tileSetId;
            Size imageSize = imageProperties.GetImageSize(inputImageFile);
            double unitTileHfwInMicrometers = tileHFW.Micrometers / imageSize.Width;

            database.CreateOrUpdateTileSetEntry(tileSetId,
                configuration,
                unitTileHfwInMicrometers,
                calibration.CurrentMnFwhmKv.GetValueOrDefault(),
                xRaySpacingInUm,
                backgroundThreshold,
                bseDwellTimeInMicroSeconds,
                edsDwellTimeInMs,
                scanningStrategy);
        }

        private void LogPerformanceWithTileId(TimeSpan timeSpan, string message)
        {
        }

        /// <summary>
        /// Blocks until the thread clears IsStillProcessing, then returns its recorded failure, or
        /// null after a clean run. The wait can throw TimeoutException.
        /// </summary>
        public Exception WaitForProcessingEnd()
        {
            WaitForProcessingToFinish();

            return innerProcessException;
        }
        /// <summary>
        /// Polls once a second and logs both queue lengths. The comparison is strictly greater, so
        /// with the default 15-minute threshold it throws after 901 seconds of waiting.
        /// </summary>
        private void WaitForProcessingToFinish()
        {
            TimeSpan waitingTime = TimeSpan.FromSeconds(0);
            TimeSpan waitingStep = TimeSpan.FromSeconds(1);
            while (IsStillProcessing)
            {
                if (waitingTime > DisposeTimeOutThreshold)
                {
                    throw new TimeoutException(
                        $"Waited for xray processor to finish up for over {waitingTime.TotalMinutes} minutes. It shouldn't take this long. Crashing out.");
                }
                lock (processingQueueLock)
                {
                    var message = $"Waiting for xray processor to finish processing....(waited time: {waitingTime.TotalSeconds} seconds), " +
                        $"processingBatchQueue length: {processingBatchQueue.Count}, " +
                        $"processingLongCountBatchQueue length: {processingLongCountBatchQueue.Count}";
                    mineralogyLoggingService.Info(message);
                }
                Thread.Sleep(waitingStep);
                waitingTime += waitingStep;
            }
        }

        /// <summary>
        /// Gathers the four accumulated timings; the long-count check time counts as zero when no
        /// manager was created.
        /// </summary>
        private void WriteOutPerformanceTimes()
        {
            LogPerformanceWithTileId(saveSpectraTotalTime, "Save spectra total time");
            LogPerformanceWithTileId(classifyElementsTotalTime, "classify elements total time");
            LogPerformanceWithTileId(saveQuantificationsTotalTime, "save measuredPoints and quantifications total time");
            LogPerformanceWithTileId(EdsLongCountManager?.LongCountMineralCheckTime ?? TimeSpan.Zero, "run mineral classification on measured points total time");
        }

        /// <summary>
        /// Example: null, empty, "none" or "NONE" give false, and any other name gives true.
        /// </summary>
        private bool ProcessingRecipeSelected()
        {
            return !string.IsNullOrEmpty(nanominRecipeName) && !nanominRecipeName.ToLower().Equals(DefaultRecipeNameForNoMineralProcessing);
        }

        /// <summary>
        /// Marks the object disposed before waiting, so a running loop ends at its next check. It
        /// then waits for IsStillProcessing to clear, joins the thread and disposes the long-count
        /// manager. A second call does nothing, and so does a call with false.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    disposed = true;
                    WaitForProcessingToFinish();
                    xrayProcessorThread?.Join();
                    xrayProcessorThread = null;

                    EdsLongCountManager?.Dispose();

                    WriteOutPerformanceTimes();
                    mineralogyLoggingService.Info(logName + " Disposed");
                }
            }
        }
    }
}
