/*
 * Connects the BSE threshold step to its view. It exposes the step's images, shows the step's
 * threshold as a percentage and turns step events into property-change notifications and command
 * re-checks. A histogram's gray-minimum handle sets the threshold. AcquireSnapshot marks the view
 * model as acquiring and asks the step for an image. When the step reports back, a fresh histogram
 * is built from the BSE image and its handle is placed at the current threshold. Handlers attached
 * in the constructor are detached in OnDispose.
 */
using System;
using System.Windows.Media.Imaging;
using Rendario.Types;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.ViewModels {
    public class BseThresholdStepViewModel: UIActionViewModelBase {
        private readonly BseThresholdStep step;
        private readonly IHistogramService histogramService;

        private bool isAcquiring;

        /// <summary>
        /// The getter multiplies the step's raw fraction by 100. The setter scales the percentage
        /// to 0-255 and truncates to short, so 50% stores 127.
        /// </summary>
        public Percentage ThresholdPercentage {
            get => new Percentage(step.BseThresholdAsRawValue * 100);
            set {
                step.BseThreshold = (short)((value.RawValue / 100.0) * 255);
                OnPropertyChanged();
            }
        }

        public BitmapImage BseImage => step.BseImage;
        public WriteableBitmap ThresholdMaskImage => step.ThresholdMaskImage;

        public IMapsAsyncCommand DriveToTileSetCommand { get; }
        public IMapsAsyncCommand AcquireSnapshotCommand { get; }

        public HistogramViewModel ThresholdHistogramViewModel { get; }

        public BseThresholdStepViewModel(BseThresholdStep step, IHistogramService histogramService, IDialogService dialogService, IDispatcherService dispatcherService) : base(dialogService, dispatcherService) {
            this.step = step;
            this.histogramService = histogramService;

            this.step.InitializationRequested += Step_InitializationRequested;
            this.step.StepStarted += UpdateUIFromModel;
            this.step.UIUpdateRequested += UpdateUIFromModel;
            this.step.AcquisitionRequestFinished += AcquisitionRequestFinished;
            this.step.StepIsBusyChanged += StepIsBusyChanged;

            ThresholdHistogramViewModel = new HistogramViewModel(System.Windows.Controls.Orientation.Vertical);
            // Moving the histogram's gray-minimum handle sets the threshold through
            // BseThresholdChanged.
            ThresholdHistogramViewModel.GrayMinChanged += BseThresholdChanged;
            ThresholdHistogramViewModel.MiddleHistogramPercentageVisible = false;
            // Both commands share one enable rule: the microscope is available and the step is not
            // busy.
            DriveToTileSetCommand = new MapsAsyncCommand(DriveToTileSet, CanDriveToTileSetOrAcquire, nameof(DriveToTileSetCommand), false);
            AcquireSnapshotCommand = new MapsAsyncCommand(AcquireSnapshot, CanDriveToTileSetOrAcquire, nameof(AcquireSnapshotCommand), false);
        }

        /// <summary>
        /// Re-checks both commands on the UI thread whenever the step's busy state changes.
        /// </summary>
        private void StepIsBusyChanged(object sender, EventArgs e) {
            CallOnUIThread(() => {
                AcquireSnapshotCommand.RaiseCanExecuteChanged();
                DriveToTileSetCommand.RaiseCanExecuteChanged();
            });
        }
        /// <summary>
        /// Detaches every handler attached in the constructor so the step and histogram no longer
        /// reference this view model.
        /// </summary>
        protected override void OnDispose(bool disposing) {
            if (disposing) {
                ThresholdHistogramViewModel.GrayMinChanged -= BseThresholdChanged;
                ThresholdHistogramViewModel.Dispose();
                step.InitializationRequested -= Step_InitializationRequested;
                step.StepStarted -= UpdateUIFromModel;
                step.UIUpdateRequested -= UpdateUIFromModel;
                step.AcquisitionRequestFinished -= AcquisitionRequestFinished;
                step.StepIsBusyChanged -= StepIsBusyChanged;
            }
            base.OnDispose(disposing);
        }

        private void DriveToTileSet() {
            step.DriveToTileSet();
        }

        public bool IsAcquiring {
            get => isAcquiring;
            set {
                isAcquiring = value;
                OnPropertyChanged();
            }
        }

        private bool CanDriveToTileSetOrAcquire() {
            return step.MicroscopeAvailable && !step.StepIsBusy;
        }

        /// <summary>
        /// IsAcquiring is raised before the request and lowered in AcquisitionRequestFinished,
        /// whether or not an image arrived.
        /// </summary>
        private void AcquireSnapshot() {
            CallOnUIThread(() => IsAcquiring = true);
            step.AcquireTileImage();
        }

        private void AcquisitionRequestFinished(bool imageWasAcquired) {
            CallOnUIThread(() => {
                if (imageWasAcquired) {
                    var histogram = histogramService.CreateHistogram(BseImage);
                    // The handler is detached while the histogram is rebuilt, so a GrayMinChanged
                    // raised by the update cannot overwrite the threshold. The handle is then
                    // placed at the current threshold, so 40% becomes 102.
                    ThresholdHistogramViewModel.GrayMinChanged -= BseThresholdChanged;
                    ThresholdHistogramViewModel.UpdateHistogram(histogram);
                    ThresholdHistogramViewModel.GrayMinChanged += BseThresholdChanged;
                    ThresholdHistogramViewModel.GrayMin = (ThresholdPercentage.RawValue / 100.0) * 255.0;
                }
                IsAcquiring = false;
                DriveToTileSetCommand.RaiseCanExecuteChanged();
                AcquireSnapshotCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// Only raises change notifications; the bound properties read straight from the step.
        /// </summary>
        private void UpdateUIFromModel() {
            OnPropertyChanged(nameof(BseImage));
            OnPropertyChanged(nameof(ThresholdMaskImage));
            OnPropertyChanged(nameof(ThresholdPercentage));
        }

        /// <summary>
        /// Clears the histogram, which stays empty until the next successful acquisition.
        /// </summary>
        private void Step_InitializationRequested() {
            CallOnUIThread(() => {
                DriveToTileSetCommand.RaiseCanExecuteChanged();
                UpdateUIFromModel();
                ThresholdHistogramViewModel.Histogram = null;
            });
        }

        /// <summary>
        /// Takes the handle's share of the histogram range as the new percentage; GrayMin 128 with
        /// RangeMax 255 gives about 50.2%.
        /// </summary>
        private void BseThresholdChanged(object sender, EventArgs e) {
            var newThresholdPercentageValue = ThresholdHistogramViewModel.GrayMin / ThresholdHistogramViewModel.RangeMax;
            ThresholdPercentage = new Percentage(newThresholdPercentageValue * 100);
        }
    }
}
