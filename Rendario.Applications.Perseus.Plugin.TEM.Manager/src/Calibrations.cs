using Maps.LoggingService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Rendario.Applications.Common.CalibrationsAccess;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The calibration values the TEM plug-ins use.
    /// </summary>
    public interface ICalibrations
    {
        /// <summary>
        /// The radius of the stage pivot in metres.
        /// </summary>
        double StagePivotRadius { get; }
    }

    /// <summary>
    /// Reads the calibrations from the calibration service and logs each value handed out.
    /// </summary>
    public class LoggingCalibrations : ICalibrations
    {
        private readonly ICalibrationService calibrationService;

        public LoggingCalibrations(ICalibrationService calibrationService)
        {
            this.calibrationService = calibrationService;
        }

        public double StagePivotRadius
        {
            get
            {
                var radius = calibrationService.BasicCalibration.StagePivotRadius;
                Log.Info(this, $"Stage pivot radius: {radius} m");
                return radius;
            }
        }
    }

    /// <summary>
    /// Runs plug-in work off the caller's thread; failures are shown through the dialog service.
    /// </summary>
    public class BackgroundTask
    {
        private readonly IDialogService dialogService;

        public BackgroundTask(IDialogService dialogService)
        {
            this.dialogService = dialogService;
        }
    }
}

namespace Rendario.Applications.Common.CalibrationsAccess
{
    using Rendario.Applications.Common.CalibrationsAccess.Offline;

    /// <summary>
    /// The microscope's calibrations. No calibration store of a microscope is reachable from this
    /// build, so the offline calibrations serve.
    /// </summary>
    public class CalibrationService : OfflineCalibrations
    {
    }
}
