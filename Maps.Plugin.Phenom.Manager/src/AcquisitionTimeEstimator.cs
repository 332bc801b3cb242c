using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugin.Phenom.Manager.Autofunctions;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Estimates the acquisition time for taking images with the Phenom microscope.
    /// This takes scanning, moving between tiles, setting the focus, and the usage of auto functions into account.
    /// </summary>
    public class AcquisitionTimeEstimator : IAcquisitionTimeEstimator
    {
        #region Private Variables
        /// <summary>
        /// Phenom microscope manager.
        /// </summary>
        private readonly PhenomMicroscopeManager microscopeManager;

        /// <summary>
        /// AutoFunctionsManager instance.
        /// </summary>
        private readonly AutoFunctionsManager autoFunctionsManager;

        /// <summary>
        /// Tile layer data cache.
        /// </summary>
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;

        /// <summary>
        /// Locking service.
        /// </summary>
        private readonly ISystemLockService systemLockService;

        /// <summary>
        /// Logging service.
        /// </summary>
        private readonly IMixedLoggingService loggingService;

        /// <summary>
        /// Time needed to setup parameters in seconds.
        /// </summary>
        private const double paramatersSetupTime = 5;

        /// <summary>
        /// Tile to tile traveling time in seconds.
        /// </summary>
        private const double tileToTileTravelTime = 1.2;

        /// <summary>
        /// Time needed to set a focus in seconds.
        /// </summary>
        private const double focusSetTime = 0.2;

        /// <summary>
        /// Time for the auto functions (autocontrast brigthness) in seconds.
        /// </summary>
        private const double ACBTime = 0.3;

        /// <summary>
        /// Time for the auto functions (autofocus) in seconds.
        /// </summary>
        private const double AFTime = 10;

        /// <summary>
        /// Assumed overhead factor of time per pixel of the image data.
        /// Will be figured out live.
        /// </summary>
        private const double defaultImageOverheadFactor = 5000000; // Measured overhead in pixels/s derived from frame times obtainet at 7.2. Ultra HD full frame

        /// <summary>
        /// Factor. How much time is needed per pixel of the image.
        /// </summary>
        private double? imageOverheadFactor;

        /// <summary>
        /// Object to improve thread safety.
        /// </summary>
        private readonly object lockObject = new object();
        #endregion

        #region Creation

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="microscopeManager">Phenom microscope manager.</param>
        /// <param name="autoFunctionsManager">AutoFunctionsManager instance.</param>
        public AcquisitionTimeEstimator(PhenomMicroscopeManager microscopeManager, AutoFunctionsManager autoFunctionsManager, ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, ISystemLockService systemLockService, IMixedLoggingService loggingService)
        {
            // All five dependencies are stored without null checks; only microscopeManager is
            // tested below, so the others must be supplied by the caller.
            this.microscopeManager = microscopeManager;
            this.autoFunctionsManager = autoFunctionsManager;
            this.tileLayerDataCache = tileLayerDataCache;
            this.systemLockService = systemLockService;
            this.loggingService = loggingService;

            // If the Phenom is ready for live acquisition the overhead of for each pixel is determined 
            if (microscopeManager != null)
            {
                // Both events rerun the overhead measurement, which still returns at once after
                // the first success because ready() requires imageOverheadFactor to be unset.
                microscopeManager.IsSemReadyChanged += MicroscopeManager_IsSemReadyChanged;
                microscopeManager.ConnectionStateChanged += MicroscopeManager_ConnectionStateChanged; ;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Estimates the time needed to get a full acquisition with the given TileLayer.
        /// </summary>
        /// <param name="layer">TileLayer used for acquisition.</param>
        /// <returns>Time needed to acquire all tiles. Null if the time could not be estimated.</returns>
        public double? EstimateAcquisitionTimeNeeded(ITileLayer layer, bool force = false)
        {
            double timeNeeded = 0;
            if (layer == null)
            {
                return null;
            }

            // Calculate all tiles which are not acquired
            var remainingTilesCount = layer.Tiles.Count(tile => tile.Queued || tile.InProgress || tile.Acquired && force);
            // An empty or fully acquired layer costs nothing, so the fixed setup time is not
            // added.
            if (remainingTilesCount == 0)
            {
                return 0;
            }

            // Get layer parameters
            var parameters = tileLayerDataCache.GetParameters(layer);

            // Estimated parameters setup time needed
            timeNeeded += paramatersSetupTime;

            // Estimated individual tile acquisition time for all remaining tiles
            double? singeImageAcquisitonTime = EstimateSingleImageAcquisitionTime(layer);
            // A null per-tile time makes the whole estimate null rather than a partial sum.
            if (singeImageAcquisitonTime != null)
            {
                double singleImageAcquisitionTime = singeImageAcquisitonTime.GetValueOrDefault();
                // The calculation is split into the addition of the fixed part (singleImageAquisitionTime)
                // and the dynamic part separatly so floating point errors won't get too high

                // Overhead variable to translate the needed image time into an absolute value (expressed in seconds)
                // tile_x_size * tile_y_size * bpp / (factor in pixels/u, where u is the unit, probably seconds)
                // without a measured value we'll just take the const value at the beginning of the class
                var factor = imageOverheadFactor ?? defaultImageOverheadFactor;
                // Example with the default factor of 5,000,000: a 1024x1024 tile at 16 bits per
                // pixel adds 1024*1024*16 / 5e6 ≈ 3.36 s per tile.
                var scalingFactor = layer.TilePixelHeight * layer.TilePixelWidth * layer.PixelFormat.BitsPerPixel / factor;
                timeNeeded += remainingTilesCount * (singleImageAcquisitionTime + scalingFactor);
            }
            else return null; // time cannot be calculated

            // Estimated tile to tile traveling time for all remaining tiles
            timeNeeded += remainingTilesCount * tileToTileTravelTime;
            // Estimated focus setting time for all remaining tiles
            if (parameters.FocusSettings.CurrentFocusStrategy == FocusStrategy.Fixed ||
                parameters.FocusSettings.CurrentFocusStrategy == FocusStrategy.Interpolated)
            {
                // Only the Fixed and Interpolated strategies add per-tile focus time. Any other
                // strategy relies on the auto function estimate below.
                timeNeeded += remainingTilesCount * focusSetTime;
            }

            // Estimated auto function time for all remaining tiles
            List<AutoFunctionSettings> autoFunctionsSettings = parameters.AutoFunctionsSettings.ToList();
            List<ISelectedTileList> selectedTileLists = parameters.AutoFunctionSelectedTileLists.ToList();
            foreach (AutoFunctionSettings afSettings in autoFunctionsSettings)
            {
                // Each auto function setting adds its own time, so two auto focus entries both
                // count.
                timeNeeded += EstimateAutofunctionTime(afSettings, selectedTileLists, remainingTilesCount);
            }
            return timeNeeded;
        }

        /// <summary>
        /// Estimates the acquisition time for one whole template image.
        /// </summary>
        /// <param name="tileLayer">Tilelayer for which to estimate.</param>
        /// <returns>Time in seconds</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public double? EstimateSingleImageAcquisitionTime(ITileLayer tileLayer)
        {
            if (tileLayer == null)
            {
                throw new ArgumentNullException(nameof(tileLayer));
            }

            var parameters = tileLayerDataCache.GetParameters(tileLayer);
            if (parameters == null)
            {
                throw new ArgumentException($"TileLayer of this type not supported", nameof(tileLayer));
            }

            int frameCount = parameters.FrameCount;
            // Dwell time is fixed here and does not depend on the layer parameters.
            double dwellTimePerPixel = 0.2e-6;   // in seconds (0.2 microseconds)

            double edsDwellTimePerPixel = parameters.EdsParameters.EdsDwellTimeInMilliseconds / 1000.0; // s = Default EDS dwell time
            const double overHead = 1.05;
            // Example: a 1024x1024 tile with 2 frames gives 1.05 * 1048576 * 0.2e-6 * 2 ≈ 0.44 s.
            double result = overHead * tileLayer.TilePixelWidth * tileLayer.TilePixelHeight * dwellTimePerPixel * frameCount;

            // Add EDS time if EDS is performed
            if (parameters.EdsParameters.PerformEdsAcquisition)
            {
                // The resolution option is used as an integer divisor of each axis. A value of 2
                // scans a quarter of the pixels, and a value of 0 gives an infinite result.
                var edsRes = 1.0 / (int)parameters.EdsParameters.EdsResolutionOption;
                var edsTime = edsDwellTimePerPixel * (tileLayer.TilePixelWidth * edsRes) * (tileLayer.TilePixelHeight * edsRes) * overHead * frameCount;

                // Each EDS map has 12 layers -> which takes a total of 12xtilepixelwidth*tilepixelheight*8 bits (by default)
                var edsMapTime = edsTime / 16; // Measured overhead of map storing in seconds 
                // One focus set time is added for each started second of EDS time. Example:
                // edsTime 3.2 s gives 3.2 + 4*0.2 + 0.2 = 4.2 s.
                result += edsTime + Math.Ceiling(edsTime) * focusSetTime + edsMapTime;
            }

            loggingService.LogTrace(typeof(AcquisitionTimeEstimator), $"Estimation for Phenom Tilelayer '{tileLayer.DisplayName}': {result} s/tile");
            return result;
        }

        private double EstimateAutofunctionTime(IAutoFunctionSettings afSettings, List<ISelectedTileList> selectedTileLists, int tilesCount)
        {
            int rightFunctionCount;
            switch (afSettings.Mode)
            {
                case AutoFunctionMode.FirstTile: rightFunctionCount = 1; break;
                case AutoFunctionMode.EveryTile: rightFunctionCount = tilesCount; break;
                // The selected count is not reduced by tiles that are already acquired. A list
                // that is not found contributes zero runs.
                case AutoFunctionMode.SelectedTiles:       // Assumes that the tile list is inside the layer and therefore not already aquired
                    var selectedTileList = selectedTileLists.FirstOrDefault(list => list.Guid == afSettings.SelectedTileListGuid);
                    rightFunctionCount = selectedTileList?.SelectedTiles.Count() ?? 0;
                    break;
                case AutoFunctionMode.None:
                default:
                    return 0;
            }
            double oneFunctionTime;
            // The definition guid is expected to match a registered function; if none matches,
            // FirstOrDefault returns null and .Type throws.
            switch (autoFunctionsManager.AvailableAutoFunctions.FirstOrDefault(af => af.Guid == afSettings.DefinitionGuid).Type)
            {
                case AutoFunctionType.AutoFocus: oneFunctionTime = AFTime; break;
                case AutoFunctionType.AutoContrastBrightness: oneFunctionTime = ACBTime; break;
                // Types without a known duration add no time.
                default: return 0;
            }
            return rightFunctionCount * oneFunctionTime;
        }

        #endregion

        #region Overhead determination functions
        /// <summary>
        /// Determines the overhead factor of the image.
        /// As this can only be determined when units are connected this function should be called
        /// whenever a new unit is connected.
        /// This call runs in it's own thread, so it wont block the running code.
        /// </summary>
        private void DetermineImageOverheadFactor()
        {
            // This check is done before starting the task so the thread pool is not used when
            // nothing needs measuring.
            if (!ready())
            {
                return;
            }

            // Determine overhead
            Task.Run(() =>
            {
                int framesCount = 4;
                double averagePixels = 0;
                // The lock stops overlapping measurements when both events fire close together.
                lock (lockObject)
                {
                    var beginTime = DateTime.Now;
                    for (int i = 0; i < framesCount; i++)
                    {
                        // Readiness is checked again on every frame, so a lock or disconnect
                        // during the loop ends the measurement and leaves the factor unset.
                        if (!ready())
                        {
                            return;
                        }

                        // Test for other exceptions (maintainance protocol exceptions) is needed because the IsReadyFunction does not give correct information.
                        try
                        {
                            var image = microscopeManager?.GetLiveImageCopy(this);
                            if (image != null)
                            {
                                double bitsPerPixel = image.Image.Encoding == PhenomWorld.Net.PixelType.Unsigned8BitInteger ? 8 : 16;
                                averagePixels += image.Image.PixelCount * bitsPerPixel;
                            }
                        }
                        catch
                        { }
                    }
                    // The elapsed time also covers failed or null frames, which lowers the
                    // measured factor.
                    var loopTime = (DateTime.Now - beginTime);
                    if (averagePixels > 0)
                    {
                        // Result is bits per second over the whole loop, the same unit the
                        // estimate divides by. Once set it is never measured again.
                        imageOverheadFactor = averagePixels / loopTime.TotalSeconds;
                        loggingService.LogTrace(typeof(AcquisitionTimeEstimator), $"Acquisition overhead factor: {imageOverheadFactor}");
                    }
                }
            });
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// IsSemReady Changed event handler
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="ready">New value</param>
        private void MicroscopeManager_IsSemReadyChanged(object sender, bool ready)
        {
            DetermineImageOverheadFactor();
        }

        /// <summary>
        /// Connection state changed event handler
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Args</param>
        private void MicroscopeManager_ConnectionStateChanged(object sender, EventArgs e)
        {
            DetermineImageOverheadFactor();
        }


        /// <summary>
        /// Checks if the Phenom is ready for the acquisition of an overheadFactor
        /// </summary>
        /// <returns></returns>
        private bool ready()
        {
            // The first term makes the measurement happen at most once. The last term dereferences
            // microscopeManager without ?., which is only reached when the connection check has
            // already passed.
            return !imageOverheadFactor.HasValue &&
                   !systemLockService.IsLocked &&
                   microscopeManager?.ConnectionState == Plugins.Interfaces.MicroscopeConnectionState.Connected &&
                   microscopeManager.IsSemReady;
        }
        #endregion
    }
}
