/*
 * Binds the deaggregation settings of a ParticleSplitStep to the UI and runs particle splitting.
 * The parameter properties forward to the step and raise their own change notifications.
 * UpdateUIFromModel re-raises them all, including Strength, when the step starts or asks for an
 * update. RunSplitCommand calls SplitParticles, which shows a cancellable waiting dialog and
 * passes its token to the step. It then shows the particles image and, whatever the outcome,
 * restores the command state on the UI thread. Event subscriptions made in the constructor are
 * removed in OnDispose.
 */
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Common;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;


namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.ViewModels
{
    public class ParticleSplitStepViewModel : UIActionViewModelBase
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly ParticleSplitStep step;
        private bool showParticlesImage;
        private bool isSplitting;
        private AdjustmentMode selectedMode;

        public IMapsAsyncCommand RunSplitCommand { get; }

        public IMapsCommand ShowHideResultsCommand { get; }

        public bool ShowParticlesImage
        {
            get => showParticlesImage;
            set
            {
                showParticlesImage = value;
                OnPropertyChanged(nameof(ShowParticlesImage));
            }
        }

        /// <summary>
        /// The setter dereferences RunSplitCommand, so it must not run before the constructor
        /// creates that command.
        /// </summary>
        public bool IsSplitting
        {
            get => isSplitting;
            set
            {
                isSplitting = value;
                OnPropertyChanged(nameof(IsSplitting));
                RunSplitCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsSimpleModeSelected => SelectedMode == AdjustmentMode.Simple;

        /// <summary>
        /// Assigning Strength from the step raises its notification again, and UpdateUIFromModel
        /// then refreshes every other parameter.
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
        public IEnumerable<AdjustmentMode> AdjustmentModes => Enum.GetValues(typeof(AdjustmentMode)).Cast<AdjustmentMode>();

        public ImageSource BseImage => step.BseImage;

        public ImageSource ParticlesImage => step.ParticlesImage;

        public int EDeagg
        {
            get => step.EDeagg;
            set
            {
                step.EDeagg = value;
                OnPropertyChanged(nameof(EDeagg));
            }
        }
        public int TDeagg
        {
            get => step.TDeagg;
            set
            {
                step.TDeagg = value;
                OnPropertyChanged(nameof(TDeagg));
            }
        }
        public int FDeagg
        {
            get => step.FDeagg;
            set
            {
                step.FDeagg = value;
                OnPropertyChanged(nameof(FDeagg));
            }
        }        
        public int EStepSize
        {
            get => step.EStepSize;
            set
            {
                step.EStepSize = value;
                OnPropertyChanged(nameof(EStepSize));
            }
        }
        public int TStepSize
        {
            get => step.TStepSize;
            set
            {
                step.TStepSize = value;
                OnPropertyChanged(nameof(TStepSize));
            }
        }
        public int FStepSize
        {
            get => step.FStepSize;
            set
            {
                step.FStepSize = value;
                OnPropertyChanged(nameof(FStepSize));
            }
        }        
        public int Iterations
        {
            get => step.Iterations;
            set
            {
                step.Iterations = value;
                OnPropertyChanged(nameof(Iterations));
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
        /// The step must be assigned before SelectedMode is set, because that setter reads
        /// step.Strength.
        /// </summary>
        public ParticleSplitStepViewModel(ParticleSplitStep particleSplitStep, 
            IDialogService dialogService,
            IDispatcherService dispatcherService,
            IMineralogyLoggingService mineralogyLoggingService) : base(dialogService, dispatcherService)
        {
            step = particleSplitStep;
            step.InitializationRequested += Step_InitializationRequested;
            step.StepStarted += UpdateUIFromModel;
            step.UIUpdateRequested += UpdateUIFromModel;

            // The command is disabled while IsSplitting is true, so only one split runs at a time.
            RunSplitCommand = new MapsAsyncCommand(_ => SplitParticles(), () => IsSplitting == false);

            SelectedMode = AdjustmentMode.Simple;

            // The toggle is enabled only when the step has a particles image.
            ShowHideResultsCommand = new MapsCommand(_ => ShowParticlesImage = !showParticlesImage, () => ParticlesImage != null);

            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        /// <summary>
        /// Removes the handlers added in the constructor, so the step no longer references this
        /// view model.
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
        /// Clears the shown result and the running flag when the step reinitializes. Through the
        /// IsSplitting setter, this also re-enables the split command.
        /// </summary>
        private void Step_InitializationRequested()
        {
            ShowParticlesImage = false;
            IsSplitting = false;
        }
        void UpdateUIFromModel()
        {
            OnPropertyChanged(nameof(BseImage));
            OnPropertyChanged(nameof(ParticlesImage));
            OnPropertyChanged(nameof(EDeagg));
            OnPropertyChanged(nameof(TDeagg));
            OnPropertyChanged(nameof(FDeagg));
            OnPropertyChanged(nameof(EStepSize));
            OnPropertyChanged(nameof(TStepSize));
            OnPropertyChanged(nameof(FStepSize));
            OnPropertyChanged(nameof(Iterations));
            OnPropertyChanged(nameof(Strength));
        }
        /// <summary>
        /// UI-bound state is changed only through CallOnUIThread. Cancellation is logged, and any
        /// other exception is shown in an error dialog.
        /// </summary>
        private void SplitParticles()
        {
            try
            {
                using (IProgressDialogViewModel<Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents.IProgressContentViewModel> progressDialog = dialogService.ShowWaitingDialog("Splitting particles. Please Wait...", "Splitting particles"))
                {
                    progressDialog.IsCancelVisible = true;

                    CallOnUIThread(() => 
                    {
                        IsSplitting = true;
                        RunSplitCommand.RaiseCanExecuteChanged();
                    });

                    // Throws OperationCanceledException when the dialog's cancel button is used,
                    // which the first catch handles.
                    step.SplitParticles(progressDialog.CancellationToken);

                    CallOnUIThread(() => 
                    {
                        // Reached only when the split finished without throwing.
                        ShowParticlesImage = true;
                    });
                }
            }
            catch (OperationCanceledException)
            {
                mineralogyLoggingService.Info($"User canceled particles splitting.");
            }
            catch (Exception ex)
            {
                dialogService.ShowUnexpectedError("Something went wrong when trying to find particles.", ex, evalHresults: true);
            }
            finally
            {
                // Runs after success, cancellation or error. It resets IsSplitting, refreshes both
                // images and lets the show/hide toggle re-check whether a particles image exists.
                CallOnUIThread(() => 
                {
                    IsSplitting = false;
                    RunSplitCommand.RaiseCanExecuteChanged();
                    OnPropertyChanged(nameof(BseImage));
                    OnPropertyChanged(nameof(ParticlesImage));
                    ShowHideResultsCommand.RaiseCanExecuteChanged();
                });
            }
        }
    }
}
