/*
 * Common base for the segmentation wizard steps. It keeps the completed, locked and busy flags,
 * raising an event each time one is assigned. The constructor subscribes to the workflow's step
 * changes, so a step raises StepStarted when it becomes current. It also subscribes to image
 * updates, which it passes on as UIUpdateRequested. Leaving a step is refused while the step is
 * busy.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Plugins.Interfaces.Workflow;

    public abstract class SegmentationWizardStepBase : ISegmentationWizardStep
    {
        protected ISegmentationWizardWorkflow workflow;

        private bool isCompleted;
        private bool isLocked;
        private bool stepIsBusy;

        public abstract bool SkipStep { get; }

        /// <summary>
        /// Raises CompletedChanged on every assignment, even when the value is unchanged, unlike
        /// SetField, which skips equal values.
        /// </summary>
        public bool IsCompleted
        {
            get => isCompleted;
            set
            {
                isCompleted = value;
                CompletedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CompletedChanged;

        public bool IsLocked
        {
            get => isLocked;
            set
            {
                isLocked = value;
                LockedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler LockedChanged;
        public event EventHandler StepIsBusyChanged;

        public bool StepIsBusy
        {
            get => stepIsBusy;
            protected set
            {
                stepIsBusy = value;
                StepIsBusyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Name { get; protected set; }

        public event Action InitializationRequested;
        public event Action StepStarted;
        public event Action UIUpdateRequested;

        protected SegmentationWizardStepBase(string stepName, ISegmentationWizardWorkflow segmentationWizardWorkflow)
        {
            Name = stepName;
            workflow = segmentationWizardWorkflow;
            segmentationWizardWorkflow.CurrentStepChanged += SegmentationWizardWorkflow_CurrentStepChanged;
            // Subscribed before any derived constructor adds its own handler, so UIUpdateRequested
            // fires before a derived step updates IsCompleted for the same image change.
            segmentationWizardWorkflow.ImageHandler.ImagesUpdated += () => { UIUpdateRequested?.Invoke(); };
        }

        private void SegmentationWizardWorkflow_CurrentStepChanged(object sender, StepChangedEventArgs e)
        {
            // Every step hears every step change; only the step that is now current raises
            // StepStarted.
            if (workflow.CurrentStep == this)
            {
                StepStarted?.Invoke();
            }
        }

        public virtual void Initialize()
        {
            InitializationRequested?.Invoke();
        }

        /// <summary>
        /// Calls the virtual Initialize, so derived overrides that reset IsCompleted still run.
        /// </summary>
        public void InitializeStep() => Initialize();

        public void OnNextStepChanged()
        {
            NextStepChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool RequestLeaveStep(WorkflowStepDirection direction)
        {
            // The direction is ignored, so a busy step blocks moving both forward and back.
            return !StepIsBusy;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler NextStepChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // An equal value returns false and raises no PropertyChanged.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
