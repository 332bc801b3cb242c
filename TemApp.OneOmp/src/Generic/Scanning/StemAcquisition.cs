/*
 * Runs one STEM acquisition on a single scan task. Prepare picks the requested detectors, builds a
 * raster pattern from the largest supported resolution and adds one detector context per detector
 * or per segment selection. Each STEM context output is passed through the supplied connector,
 * giving output filters keyed by name. Start, Continue, Wait and Synchronize forward to that task,
 * so Prepare must run first because ScanTask stays null until then. CollectImages turns each
 * filter into an image with a caller-supplied function. Release undoes Prepare, and the
 * constructor also pushes it onto the dispose stack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Pipeline;
using Rendario.Imaging.gen.Scanning;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic.Scanning
{
    public sealed class StemAcquisition<TOutputFilter, TImage> : DisposableObjectBase, IStemAcquisition<TOutputFilter, TImage>
    {
        public StemAcquisition(IDisposeStack disposeStack, IDetectors detectors, IScan scan, string id, Func<IPipelineSource, TOutputFilter> outputConnector, Action<TOutputFilter> outputDisConnector)
            : base(disposeStack)
        {
            Detectors = detectors;
            Scan = scan;
            Id = id;
            OutputConnector = outputConnector;
            OutputDisConnector = outputDisConnector;

            // Disposal runs the same cleanup as an explicit Release, so a manual Release followed
            // by disposal runs it twice on already-cleared state.
            DisposeStack.Push(new DisposableAction(Release));
        }

        #region Properties

        private IDetectors Detectors { get; }
        private IScan Scan { get; }
        private LogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(StemAcquisition<,>));
        private Func<IPipelineSource, TOutputFilter> OutputConnector { get; }
        private Action<TOutputFilter> OutputDisConnector { get; }
        private IScanTask ScanTask { get; set; }
        private IRasterScan RasterScan { get; set; }

        /// <summary>
        /// Keyed by the requested detector name; Prepare adds to these maps and only Release
        /// empties them.
        /// </summary>
        private Dictionary<string, IStemDetector> StemDetectors { get; } = new Dictionary<string, IStemDetector>();
        private Dictionary<string, IPixelatingDetector> PixelatingDetectors { get; } = new Dictionary<string, IPixelatingDetector>();
        /// <summary>
        /// Keyed by detector name for single contexts, or by the generated multi-segment context
        /// id; only STEM contexts get an entry here.
        /// </summary>
        private Dictionary<string, TOutputFilter> OutputFilters { get; } = new Dictionary<string, TOutputFilter>();

        public string Id { get; }
        /// <summary>
        /// Reports idle when no task exists, which is the case before Prepare and after Release.
        /// </summary>
        public bool IsIdle => ScanTask?.IsIdle() ?? true;
        /// <summary>
        /// Stays 0 until Start reads it from the scan and is reset to 0 by Release.
        /// </summary>
        public double FrameTime { get; private set; } = 0;

        #endregion

        #region IStemAcquisition Methods

        public void Prepare(
            string[] detectorNames,
            IRasterScanParams rasterScanParams,
            uint patternRepeatCycle,
            StemDetectorBitDepth stemDetectorBitDepth,
            Action<IRasterScan> rasterScanOverride = null)
        {
            // Names matching no detector are dropped without error; a name can land in both maps
            // if it appears in both candidate lists.
            StemDetectors.AddRange(GetDetectors(detectorNames, Detectors.StemDetectors));
            PixelatingDetectors.AddRange(GetDetectors(detectorNames, Detectors.PixelatingDetectors));

            // Throws only when no name matched at all; a partial match proceeds with the detectors
            // that were found.
            if (!StemDetectors .Any() && !PixelatingDetectors.Any())
                throw new AcquisitionException("No detectors to Acquire with, input: " + detectorNames.ToDelimitedString(", ") + ".");

            Log.Developer2.Information($"StemDetectors in use: {StemDetectors.Keys.ToDelimitedString(", ")}.");
            Log.Developer2.Information($"PixelatingDetectors in use: {PixelatingDetectors.Keys.ToDelimitedString(", ")}.");

            // The task must exist before the next three steps, since they set its pattern and end
            // position and add contexts to it.
            ScanTask = Scan.CreateTask();
            RasterScan = SetupScanTask(rasterScanParams, patternRepeatCycle, rasterScanOverride);
            OutputFilters.AddRange(PrepareStemDetectors(rasterScanParams, stemDetectorBitDepth));
            PreparePixelatingDetectors();
        }

        public void Start()
        {
            ScanTask.Start();
            // Read after the task starts, using the raster pattern kept from Prepare.
            FrameTime = Scan.GetFrameTime(RasterScan);
        }

        public void Continue()
        {
            ScanTask.Continue();
        }

        public void Wait()
        {
            ScanTask.Wait();
        }

        public void Synchronize()
        {
            ScanTask.Synchronize();
        }

        public void Abort()
        {
            // Does nothing before Prepare, after Release, or while the task is already idle or
            // stopping, so repeated calls do not abort twice.
            if (ScanTask == null)
                return;
            if (ScanTask.IsIdle() || ScanTask.IsStopping())
                return;

            Log.Developer2.Information("Abort scan task requested.");
            ScanTask.Abort();
        }

        public IDictionary<string, TImage> CollectImages(Func<string, TOutputFilter, TImage> imageTransformFunc)
        {
            // Returns an empty dictionary when nothing is prepared; pixelating detectors never
            // appear because they have no output filter.
            var ret = new Dictionary<string, TImage>();

            foreach (var pair in OutputFilters)
            {
                // Keys are copied from OutputFilters, so multi-segment contexts yield one image
                // per generated context id.
                ret.Add(pair.Key, imageTransformFunc(pair.Key, pair.Value));
            }

            return ret;
        }

        /// <summary>
        /// Filters are disconnected before the task is disposed. Safe to call before Prepare or
        /// more than once.
        /// </summary>
        public void Release()
        {
            foreach (var filter in OutputFilters.Values)
            {
                OutputDisConnector(filter);
            }
            OutputFilters.Clear();

            if (ScanTask != null)
            {
                ScanTask.Dispose();
                ScanTask = null;
            }
            StemDetectors.Clear();
            PixelatingDetectors.Clear();

            // The raster scan is a COM object held since Prepare; it is released here rather than
            // in GetRasterScan because the task's pattern refers to it.
            RasterScan?.ReleaseCOMInstance();
            RasterScan = null;
            FrameTime = 0;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For each requested name, takes the first candidate whose Name is exactly equal. A name
        /// listed twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private static IDictionary<string, T> GetDetectors<T>(IEnumerable<string> detectorNames, IList<T> candidates) where T: IDetector
        {
            var ret = new Dictionary<string, T>();

            foreach (var detectorName in detectorNames)
            {
                var det = candidates.FirstOrDefault(x => x.Name == detectorName);
                if (det != null)
                {
                    ret.Add(detectorName, det);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sync settings are applied first, then the caller's override, so the override can replace
        /// anything, including the sync choice. Only after that is the pattern handed to the task.
        /// </summary>
        private IRasterScan SetupScanTask(IRasterScanParams rasterScanParams, uint patternRepeatCycle, Action<IRasterScan> rasterScanOverride)
        {
            var rasterScan = GetRasterScan(rasterScanParams);

            // Define Scan Synchronization based on supplied param
            if (rasterScanParams.SelectedScanSyncMethod != null)
            {
                ApplySelectedScanSyncMethod(rasterScanParams.SelectedScanSyncMethod.Value, rasterScan);
                Log.Developer2.Information("SetupScanTask",
                    $"ScanSynchronizationSource used: {rasterScan.ScanSynchronizationSource} and ScanSynchronization {rasterScan.ScanSynchronization}.");
            }

            rasterScanOverride?.Invoke(rasterScan);

            ScanTask.SetScanPattern(rasterScan);

            var scanPosition = new ScanPositionClass {PatternRepeatCycle = patternRepeatCycle};
            // The end position carries only the pattern repeat cycle passed to Prepare.
            ScanTask.SetEndPosition(scanPosition);

            return rasterScan;
        }

        private RasterScan GetRasterScan(IRasterScanParams scanParams)
        {
            var dwellTimeRange = Scan.GetDwellTimeRange();
            // Both bounds are inclusive: a dwell time equal to the minimum or maximum is accepted.
            if (scanParams.DwellTime < dwellTimeRange.Minimum || scanParams.DwellTime > dwellTimeRange.Maximum)
                throw new AcquisitionException("Dwell time out of range.");

            PatternFactory patternFactory = null;
            Size2DInt rasterSize = null;
            RasterScan rasterScan;
            try
            {
                patternFactory = new PatternFactoryClass();
                // Picks the resolution with the largest X; First throws InvalidOperationException
                // if the scan reports no resolutions.
                var maxRes = Scan.GetSupportedScanningResolutions().OrderByDescending(res => res.X).First();
                rasterSize = GetRasterSize(scanParams, maxRes);
                rasterScan = patternFactory.CreateRaster(rasterSize, scanParams.DwellTime);
            }
            finally
            {
                if (patternFactory != null) patternFactory.ReleaseCOMInstance();
                if (rasterSize != null) rasterSize.ReleaseCOMInstance();
            }

            // Without a selected area the raster keeps whatever area CreateRaster gave it.
            if (scanParams.SelectedScanArea != null)
            {
                var area = scanParams.SelectedScanArea.Value;
                RectangleFloat selectedArea = new RectangleFloatClass
                {
                    left = (double)area.Left,
                    right = (double)area.Right,
                    top = (double)area.Top,
                    bottom = (double)area.Bottom
                };
                rasterScan.SelectedArea = selectedArea;
                // The rectangle is released right after assignment, so the raster must not need
                // this instance afterwards.
                selectedArea.ReleaseCOMInstance();
            }

            return rasterScan;
        }

        private static Size2DInt GetRasterSize(IRasterScanParams scanParams, IResolution maxRes)
        {
            // Binning divides the maximum resolution before the size fraction is applied. Example:
            // X 4096, binning 2 gives width 2048; Half gives 1024 and Quarter gives 512.
            var width = maxRes.X / scanParams.Binning;
            var height = maxRes.Y / scanParams.Binning;

            var size = new Size2DIntClass();
            switch (scanParams.Size)
            {
                case RasterScanImageSize.Quarter:
                    // The int cast truncates, so a width of 1025 at Quarter gives 256, not 256.25.
                    size.width = (int)(0.25 * width);
                    size.height = (int)(0.25 * height);
                    break;
                case RasterScanImageSize.Half:
                    size.width = (int)(0.5 * width);
                    size.height = (int)(0.5 * height);
                    break;
                case RasterScanImageSize.Full:
                    size.width = width;
                    size.height = height;
                    break;
                // Any size value other than the three listed aborts Prepare with an
                // AcquisitionException.
                default:
                    throw new AcquisitionException("The requested raster scan image size is not supported.");
            }

            return size;
        }

        private void ApplySelectedScanSyncMethod(SynchronizationSourceType synchronizationSourceType, IRasterScan rasterScan)
        {
            switch (synchronizationSourceType)
            {
                // Only dwell-time sync changes the raster, setting both the source and the sync
                // type.
                case SynchronizationSourceType.USE_SCAN_DWELLTIME_SYNC:
                    rasterScan.ScanSynchronizationSource = synchronizationSourceType;
                    rasterScan.ScanSynchronization = ScanSynchronizationType.SCAN_SYNC_DWELL_TIME;
                    break;
                case SynchronizationSourceType.PROSCAN_ACQUIRE_NO_SYNC:
                // These sources leave the raster's sync settings as CreateRaster produced them.
                case SynchronizationSourceType.PROSCAN_SCAN_GEN_SYNC:
                case SynchronizationSourceType.PROSCAN_ACQUIRE_SYNC:
                case SynchronizationSourceType.PROSCAN_RAMP_SCAN_GEN_SYNC:
                case SynchronizationSourceType.PROSCAN_RAMP_ACQUIRE_SYNC:
                    break;
                default:
                    // Unknown sources are only logged as a warning, and the acquisition continues
                    // with default sync settings.
                    var msg = $"{nameof(SetupScanTask)} - Case {synchronizationSourceType} not implemented.";
                    Log.Developer2.Warning(msg);
                    break;
            }
        }

        private Dictionary<string, TOutputFilter> PrepareStemDetectors(IRasterScanParams rasterScanParams, StemDetectorBitDepth stemDetectorBitDepth)
        {
            var ret = new Dictionary<string, TOutputFilter>();

            foreach (var stemDetector in StemDetectors.Values)
            {
                // Each STEM detector is enabled before its contexts are created. Every context is
                // added to the task and its output is connected, so each context yields exactly
                // one output filter.
                stemDetector.Enable();
                var detectorContextsMap = CreateStemDetectorContexts(stemDetector, rasterScanParams, stemDetectorBitDepth);
                foreach (var detectorContext in detectorContextsMap)
                {
                    ScanTask.ScanningDetectorContexts.Add(detectorContext.Value);
                    // A context key already present, for example from two detectors generating the
                    // same id, makes Add throw ArgumentException.
                    ret.Add(detectorContext.Key, OutputConnector(detectorContext.Value.Output));
                }
            }

            return ret;
        }

        private void PreparePixelatingDetectors()
        {
            // Pixelating contexts join the task but get no output connection, so their data does
            // not come back through CollectImages.
            foreach (var pixelatingDetector in PixelatingDetectors.Values)
            {
                pixelatingDetector.Enable();
                ScanTask.ScanningDetectorContexts.Add(pixelatingDetector.CreateContext());
            }
        }

        private Dictionary<string, IScanningDetectorContext> CreateStemDetectorContexts(IStemDetector stemDetector, IRasterScanParams rasterScanParams, StemDetectorBitDepth stemDetectorBitDepth)
        {
            var retDetectorContext = new Dictionary<string, IScanningDetectorContext>();
            var paramsForStemDetector = rasterScanParams.GetDetectorContextParamsFor(stemDetector.Name).ToArray();
            // Falls back to one plain context keyed by detector name when no per-detector params
            // exist or the detector is not multi-segment, even if params were given.
            if (paramsForStemDetector.Length == 0 || !(stemDetector is IMultiSegmentStemDetector multiSegmentStemDetector))
            {
                var detectorContext = stemDetector.CreateContext();
                detectorContext.BitDepth = stemDetectorBitDepth;
                retDetectorContext.Add(stemDetector.Name, detectorContext);
            }
            else
            {
                // One context per params entry, each with its own segment selection and key. Two
                // entries with the same name and segments give the same key and make Add throw.
                foreach (var paramForStemDetector in paramsForStemDetector)
                {
                    var contextKey = MultiSegmentUtils.GenerateContextId(paramForStemDetector.DetectorName, paramForStemDetector.Segments);
                    var multiSegmentStemDetectorContext = CreateMultiSegmentStemDetectorContext(multiSegmentStemDetector, paramForStemDetector.Segments);
                    multiSegmentStemDetectorContext.BitDepth = stemDetectorBitDepth;
                    retDetectorContext.Add(contextKey, multiSegmentStemDetectorContext);
                }
            }

            return retDetectorContext;
        }

        private static IMultiSegmentStemDetectorContext CreateMultiSegmentStemDetectorContext(IMultiSegmentStemDetector multiSegmentStemDetector, string[] segmentsEnabled)
        {
            var multiSegmentStemDetectorContext = multiSegmentStemDetector.CreateMultiSegmentContext();

            // Every segment is set explicitly: those named in the list are enabled and all others
            // are disabled, matching names exactly.
            foreach (var segmentContext in multiSegmentStemDetectorContext.SegmentContexts)
            {
                if (segmentsEnabled.Contains(segmentContext.Name))
                {
                    segmentContext.Enable();
                }
                else
                {
                    segmentContext.Disable();
                }
            }
            return multiSegmentStemDetectorContext;
        }

        #endregion
    }
}
