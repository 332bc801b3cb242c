/*
 * Presents a tile layer's EDS acquisition settings for editing, reusing the shared base view model
 * for construction, resolution handling and time calculations. PrepareParameters copies the stored
 * dwell time and frame count into the base's backing fields and derives the dependent timings.
 * Each change of resolution recalculates the time. The validators compare dwell, acquisition and
 * frame time and frame count with the limits held in chemiSemTileLayerLimits, and return a message
 * naming the allowed range.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Common.Extensions;
using Rendario.Applications.Perseus.Base.Types;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugin.ChemiSem.ViewModels
{
    public class TileSetIndependentEdsParametersViewModel : TileSetEdsParametersBaseViewModel
    {
        public TileSetIndependentEdsParametersViewModel(
            ITileLayer tileLayer,
            IEdsParametersProvider edsParametersProvider,
            IProcessingJobDirector processingJobDirector,
            IMixedLoggingService loggingService,
            IDialogService dialogService,
            IDialogFactoryService dialogFactoryService,
            IDispatcherService dispatcherService)
           : base(tileLayer, edsParametersProvider, processingJobDirector, loggingService, dialogService, dialogFactoryService, dispatcherService)
        { }


        protected override void PrepareParameters()
        {
            // Fields written directly raise no change notification, which is why the notifications
            // below are raised explicitly.
            dwellTime = EdsParameters.DwellTimeInSeconds;
            numberOfFrames = EdsParameters.NumberOfFrames;

            OnPropertyChanged(nameof(DwellTime));
            OnPropertyChanged(nameof(FrameTime));
            // Derives the dependent timing values from the dwell time only after both fields hold
            // the stored values.
            CalculateTimeFromDwell(dwellTime);
        }

        protected override void OnResolutionSet()
        {
            base.OnResolutionSet();
            // Recalculates after the base has applied the new resolution, so the time reflects it.
            CalculateTime();
        }

        private bool ValidateDwell(double value, out string reason)
        {
            // When no limits are loaded the null-conditional gives null, which is not equal to
            // false, so the value passes; only limits that reject the value fail it.
            if (chemiSemTileLayerLimits?.DwellTimeSecondsLimits.ValueIsInLimits(value) == false)
            {
                reason =
                    $"Dwell time must be between {chemiSemTileLayerLimits?.DwellTimeSecondsLimits.Min} and {chemiSemTileLayerLimits?.DwellTimeSecondsLimits.Max}";
                return false;
            }

            // The reason stays null on success, so callers get a message only for a rejected
            // value.
            reason = null;
            return true;
        }

        private bool ValidateAcquisitionTime(double value, out string reason)
        {
            if (chemiSemTileLayerLimits?.AcquisitionTimeSecondsLimits.ValueIsInLimits(value) == false)
            {
                reason =
                    $"Acquisition time must be between {chemiSemTileLayerLimits?.AcquisitionTimeSecondsLimits.Min} and {chemiSemTileLayerLimits?.AcquisitionTimeSecondsLimits.Max}";
                return false;
            }

            reason = null;
            return true;
        }

        private bool ValidateFrameTime(double value, out string reason)
        {
            if (chemiSemTileLayerLimits?.FrameTimeSecondsLimits.ValueIsInLimits(value) == false)
            {
                reason =
                    $"Frame time must be between {chemiSemTileLayerLimits?.FrameTimeSecondsLimits.Min} and {chemiSemTileLayerLimits?.FrameTimeSecondsLimits.Max}";
                return false;
            }

            reason = null;
            return true;
        }
        /// <summary>
        /// Frame counts are checked as unsigned values against NumberOfFramesLimits, in the same
        /// way as the time limits above.
        /// </summary>
        private bool ValidateNumberOfFrames(uint value, out string reason)
        {
            if (chemiSemTileLayerLimits?.NumberOfFramesLimits.ValueIsInLimits(value) == false)
            {
                reason =
                    $"Number of frames must be between {chemiSemTileLayerLimits?.NumberOfFramesLimits.Min} and {chemiSemTileLayerLimits?.NumberOfFramesLimits.Max}";
                return false;
            }

            reason = null;
            return true;
        }
    }
}
