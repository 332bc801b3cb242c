/*
 * Binds the tuning parameters of a GrainSplitStep to the UI and runs grain splitting. Each
 * parameter property reads and writes the step directly and raises its own change notification.
 * UpdateUIFromModel re-raises them all when the step starts or asks for a UI update.
 * RunSplitCommand calls SplitGrains, which shows a cancellable waiting dialog, passes its
 * cancellation token to the step, then shows the grains image. All state that the UI binds to is
 * changed through CallOnUIThread. Step events subscribed in the constructor are removed in
 * OnDispose.
 */
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Common;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using System.Linq;
using System.Windows.Media;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.ViewModels
{
    public class GrainSplitStepViewModel : UIActionViewModelBase
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        private GrainSplitStep step;

        /// <summary>
        /// Toggled by ShowHideResultsCommand, set true after a successful split and cleared when
        /// the step reinitializes.
        /// </summary>
        private bool showGrainsImage;
        private AdjustmentMode selectedMode;
        private bool isSplitting;

        public IMapsAsyncCommand RunSplitCommand { get; }

        public IMapsCommand ShowHideResultsCommand { get; }

        public double ImageIntensityScalePerAtomicNumberPerMicron
        {
            get => step.ImageIntensityScalePerAtomicNumberPerMicron;
            set
            {
                step.ImageIntensityScalePerAtomicNumberPerMicron = value;
                OnPropertyChanged(nameof(ImageIntensityScalePerAtomicNumberPerMicron));
            }
        }

        public bool ApplyMedianBlurToImageBeforeSegmentation
        {
            get => step.ApplyMedianBlurToImageBeforeSegmentation;
            set
            {
                step.ApplyMedianBlurToImageBeforeSegmentation = value;
                OnPropertyChanged(nameof(ApplyMedianBlurToImageBeforeSegmentation));
            }
        }

        public bool NonLocalMeansParametersEnabled
        {
            get => step.NonLocalMeansParametersEnabled;
            set
            {
                step.NonLocalMeansParametersEnabled = value;
                OnPropertyChanged(nameof(NonLocalMeansParametersEnabled));
            }
        }

        public double KmeansAverageMicronsPerCluster
        {
            get => step.KmeansAverageMicronsPerCluster;
            set
            {
                step.KmeansAverageMicronsPerCluster = value;
                OnPropertyChanged(nameof(KmeansAverageMicronsPerCluster));
            }
        }

        public double MinimumGrainAreaUm2ForPixelOutlierRejection
        {
            get => step.MinimumGrainAreaUm2ForPixelOutlierRejection;
            set
            {
                step.MinimumGrainAreaUm2ForPixelOutlierRejection = value;
                OnPropertyChanged(nameof(MinimumGrainAreaUm2ForPixelOutlierRejection));
            }
        }

        public double StandardDeviationsToReject
        {
            get => step.StandardDeviationsToReject;
            set
            {
                step.StandardDeviationsToReject = value;
                OnPropertyChanged(nameof(StandardDeviationsToReject));
            }
        }

        public double FallbackGridSizeUm
        {
            get => step.FallbackGridSizeUm;
            set
            {
                step.FallbackGridSizeUm = value;
                OnPropertyChanged(nameof(FallbackGridSizeUm));
            }
        }

        public bool UsePixelCoordinates
        {
            get => step.UsePixelCoordinates;
            set
            {
                step.UsePixelCoordinates = value;
                OnPropertyChanged(nameof(UsePixelCoordinates));
            }
        }

        public bool ShowGrainsImage
        {
            get => showGrainsImage;
            set
            {
                showGrainsImage = value;
                OnPropertyChanged(nameof(ShowGrainsImage));
            }
        }

        public ImageSource BseImage => step.BseImage;

        public ImageSource GrainsImage => step.GrainsImage;

        public bool IsSimpleModeSelected => SelectedMode == AdjustmentMode.Simple;

        /// <summary>
        /// Assigning Strength its own value from the step raises the Strength notification, which
        /// UpdateUIFromModel in this class does not include.
        /// </summary>
        public AdjustmentMode SelectedMode 
        { 
            get => selectedMode;
            set
            {
                selectedMode = value;
                OnPropertyChanged(nameof(SelectedMode));
                OnPropertyChanged(nameof(IsSimpleModeSelected));
                Strength = step.Strength;
                UpdateUIFromModel();
            }
        }

        /// <summary>
        /// Builds a new sequence of every AdjustmentMode value on each read.
        /// </summary>
        public IEnumerable<AdjustmentMode> AdjustmentModes => Enum.GetValues(typeof(AdjustmentMode)).Cast<AdjustmentMode>();

        /// <summary>
        /// The setter does not refresh RunSplitCommand, so code that changes this also calls
        /// RaiseCanExecuteChanged itself.
        /// </summary>
        public bool IsSplitting 
        {
            get => isSplitting;
            set
            {
                isSplitting = value;
                OnPropertyChanged(nameof(IsSplitting));
            }
        }
                
        public int Strength
        {
            get => step.Strength;
            set
            {
                step.Strength = value;
                OnPropertyChanged(nameof(Strength));
            }
        }

        /// <summary>
        /// step must be assigned before SelectedMode is set, because the SelectedMode setter reads
        /// step.Strength.
        /// </summary>
        public GrainSplitStepViewModel(GrainSplitStep grainSplitStep,
            IDialogService dialogService,
            IDispatcherService dispatcherService,
            IMineralogyLoggingService mineralogyLoggingService) : base(dialogService, dispatcherService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;

            step = grainSplitStep;
            step.InitializationRequested += Step_InitializationRequested;
            step.StepStarted += UpdateUIFromModel;
            step.UIUpdateRequested += UpdateUIFromModel;

            // The command is disabled while a split runs, which blocks a second concurrent split.
            RunSplitCommand = new MapsAsyncCommand(_ => SplitGrains(), () => IsSplitting == false);

            SelectedMode = AdjustmentMode.Simple;

            // The toggle is enabled only once the step has produced a grains image.
            ShowHideResultsCommand = new MapsCommand(_ => ShowGrainsImage = !showGrainsImage, () => GrainsImage != null);
        }

        /// <summary>
        /// Unsubscribing stops the step's events from keeping this view model alive after it is
        /// disposed.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                step.InitializationRequested -= Step_InitializationRequested;
                step.StepStarted -= UpdateUIFromModel;
                step.UIUpdateRequested -= UpdateUIFromModel;
            }

            base.OnDispose(disposing);
        }

        /// <summary>
        /// SelectedMode, Strength and ShowGrainsImage are not re-raised here.
        /// </summary>
        void UpdateUIFromModel()
        {
            OnPropertyChanged(nameof(BseImage));
            OnPropertyChanged(nameof(GrainsImage));
            OnPropertyChanged(nameof(ImageIntensityScalePerAtomicNumberPerMicron));
            OnPropertyChanged(nameof(ApplyMedianBlurToImageBeforeSegmentation));
            OnPropertyChanged(nameof(NonLocalMeansParametersEnabled));
            OnPropertyChanged(nameof(KmeansAverageMicronsPerCluster));
            OnPropertyChanged(nameof(MinimumGrainAreaUm2ForPixelOutlierRejection));
            OnPropertyChanged(nameof(StandardDeviationsToReject));
            OnPropertyChanged(nameof(FallbackGridSizeUm));
            OnPropertyChanged(nameof(UsePixelCoordinates));
        }

        /// <summary>
        /// Resets the view state whenever the step is reinitialized, so an earlier result is not
        /// shown.
        /// </summary>
        private void Step_InitializationRequested()
        {
            ShowGrainsImage = false;
            IsSplitting = false;
        }

        private void SplitGrains()
        {
            try
            {
                using (IProgressDialogViewModel<Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents.IProgressContentViewModel> progressDialog = dialogService.ShowWaitingDialog("Splitting grains. Please Wait...", "Splitting grains"))
                {
                    // The cancel button's token is passed to the step, which is expected to throw
                    // OperationCanceledException when cancelled.
                    progressDialog.IsCancelVisible = true;

                    CallOnUIThread(() => 
                    {
                        IsSplitting = true;
                        RunSplitCommand.RaiseCanExecuteChanged();
                    });

                    step.SplitGrains(progressDialog.CancellationToken);

                    // Reached only when SplitGrains returned without throwing.
                    CallOnUIThread(() => { ShowGrainsImage = true; });
                }
            }
            catch (OperationCanceledException)
            {
                // A cancellation is only logged, and no error dialog is shown.
                mineralogyLoggingService.Info($"User canceled grains splitting.");
            }
            catch(Exception ex)
            {
                dialogService.ShowUnexpectedError("Something went wrong when trying to find grains.", ex, evalHresults: true);                
            }
            finally
            {
                // Runs on every outcome. It re-enables the split command and refreshes
                // ShowHideResultsCommand so the toggle can be enabled once a grains image exists.
                CallOnUIThread(() => 
                {
                    IsSplitting = false;
                    RunSplitCommand.RaiseCanExecuteChanged();
                    OnPropertyChanged(nameof(BseImage));
                    ShowHideResultsCommand.RaiseCanExecuteChanged(); 
                });
            }
        }
    }
}
