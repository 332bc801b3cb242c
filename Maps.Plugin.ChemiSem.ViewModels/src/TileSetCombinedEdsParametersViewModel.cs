/*
 * Keeps this view model's dwell time and frame count in step, in both directions, with the SEM API
 * acquisition parameters from the base class. PrepareParameters seeds the local values from those
 * parameters. Later edits to DwellTime or NumberOfFrames are copied out only while
 * PerformEdsAcquisition is set. Changes reported by the parameters are copied back in through
 * UpdateSemApiAcquisitionParameters.
 */
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Maps.Plugin.ChemiSem.ViewModels
{
    public class TileSetCombinedEdsParametersViewModel : TileSetEdsParametersBaseViewModel
    {
        public TileSetCombinedEdsParametersViewModel(ITileLayer tileLayer, IEdsParametersProvider edsParametersProvider, IProcessingJobDirector processingJobDirector, IMixedLoggingService loggingService, IDialogService dialogService, IDialogFactoryService dialogFactoryService, IDispatcherService dispatcherService)
            : base(tileLayer, edsParametersProvider, processingJobDirector, loggingService, dialogService, dialogFactoryService, dispatcherService)
        {
        }

        protected override void PrepareParameters()
        {
            // Writes the fields directly instead of the DwellTime and NumberOfFrames properties,
            // so the property setters are bypassed. The three notifications below are therefore
            // raised by hand, and the time is then recalculated from the new dwell value.
            dwellTime = SemApiAcquisitionParameters.DwellTimeInSeconds;
            numberOfFrames = SemApiAcquisitionParameters.NumberOfFrames;
            OnPropertyChanged(nameof(DwellTime));
            OnPropertyChanged(nameof(NumberOfFrames));
            OnPropertyChanged(nameof(FrameTime));
            CalculateTimeFromDwell(dwellTime);
        }

        protected override void OnDwellTimeSet(double value)
        {
            base.OnDwellTimeSet(value);
            // The base update runs first regardless of the flag. The copy to the acquisition
            // parameters happens only while EDS acquisition is on.
            if (PerformEdsAcquisition)
            {
                SemApiAcquisitionParameters.DwellTimeInSeconds = value;
            }
        }

        protected override void OnNumberOfFramesSet(uint value)
        {
            base.OnNumberOfFramesSet(value);
            if (PerformEdsAcquisition)
            {
                SemApiAcquisitionParameters.NumberOfFrames = value;
            }
        }

        protected override void UpdateSemApiAcquisitionParameters(string propertyname)
        {
            base.UpdateSemApiAcquisitionParameters(propertyname);
            // Dwell time and frame count are copied into the local properties. Scan resolution has
            // no local copy, so its change only triggers CalculateTime.
            if (propertyname == nameof(SemApiAcquisitionParameters.DwellTimeInSeconds))
            {
                DwellTime = SemApiAcquisitionParameters.DwellTimeInSeconds;
            }
            else if (propertyname == nameof(SemApiAcquisitionParameters.NumberOfFrames))
            {
                NumberOfFrames = SemApiAcquisitionParameters.NumberOfFrames;
            }
            else if (propertyname == nameof(SemApiAcquisitionParameters.ScanResolution))
            {
                CalculateTime();
            }
        }
    }
}
