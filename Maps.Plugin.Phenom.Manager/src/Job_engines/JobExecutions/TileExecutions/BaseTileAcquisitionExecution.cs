using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.Extensions;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    /// <summary>
    /// Shared setup for steps that grab images: it loads the layer's acquisition parameters and
    /// sets the HFW only when it is off by more than 1%.
    /// </summary>
    public abstract class BaseTileAcquisitionExecution : BaseTileJobExecution
    {
        /// <summary>
        /// This is a relative tolerance. 0.01 means plus or minus 1% of the job HFW.
        /// </summary>
        public const double MaxHfwError = .01;

        protected readonly IPhenomMicroscopeManager phenomMicroscopeManager;
        protected readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        protected readonly IImageDataService imageDataService;

        protected IPhenomAcquisitionParameters jobAcqParams;

        protected BaseTileAcquisitionExecution(ITile associatedTile, ITileLayer parentTileLayer, IPhenomMicroscopeManager phenomMicroscopeManager,
                                                              ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                                              IImageDataService imageDataService, IMixedLoggingService loggingService)
                : base(associatedTile, parentTileLayer, loggingService)
        {
            this.phenomMicroscopeManager = phenomMicroscopeManager;
            this.tileLayerDataCache = tileLayerDataCache;
            this.imageDataService = imageDataService;
        }

        public override void Setup()
        {
            jobAcqParams = tileLayerDataCache.GetParameters(parentTileLayer);

            // NOTE: Apparently the get/set HFW should have a tolerance set because trying
            // again seems to bring no change in magnification. i.e. The PhenomWorld Coord HFW
            // could be 900.001e-6 and the tileAcqParams.Hfw could be 900e-6, where we don't
            // want to (and still see no actual change) to set the microscope value to 900e-6.
            // WORKAROUND: Tolerance is to set the microscope value only if it is outside
            // of a percentage bounds of the tileAcqParams value. We do this because the actual
            // HFW sometimes comes back a little off. Even on a Phenom that is connected and didn't
            // change the Magnification.

            double hfwJob = jobAcqParams.Hfw;

            // RequestedHfw is not calculated in the microscope, instead it's calculated deterministicaly from the magnification.
            // Thus using the actual HFW is more accurate.
            double? currentHfw = phenomMicroscopeManager.GetHfw();

            double? currentWd = phenomMicroscopeManager.WorkingDistance;
            Limits<double>? hfwLimits = phenomMicroscopeManager.GetHfwLimits();

            // Example: a job HFW of 900e-6 allows 891e-6 to 909e-6, so a read-back of 900.001e-6
            // does not trigger a new set.
            Limits<double> allowedHfwRange = new Limits<double>()
            {
                Min = hfwJob * (1 - MaxHfwError),
                Max = hfwJob * (1 + MaxHfwError)
            };

            loggingService.LogTrace(typeof(TileAcquisitionExecution), $"Acquisition situation: HFW = {currentHfw}, WD = {currentWd}, HfwRange ({hfwLimits}), allowedHfwRange ({allowedHfwRange})");

            // When the HFW cannot be read, it is always set, because nothing proves it already
            // matches.
            if (!currentHfw.HasValue || !allowedHfwRange.ValueIsInLimits(currentHfw.Value))
            {
                this.phenomMicroscopeManager.SetHfw(hfwJob);
            }

            // base.Setup comes last, so if setting the HFW throws, the step stays un-setup and
            // Execute refuses to run.
            base.Setup();
        }

        protected string AcquireImage()
        {
            string imagePath = phenomMicroscopeManager.GrabImage(parentTileLayer, jobAcqParams, false, true);

            // A null or empty path counts as a failed grab and throws, so no tile is ever recorded
            // without an image.
            if (string.IsNullOrEmpty(imagePath))
            {
                throw new MapsPhenomException("Failed to get image from image acquisition.");
            }
            return imagePath;
        }
    }
}
