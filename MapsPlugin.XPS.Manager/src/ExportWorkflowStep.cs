/*
 * Workflow step tied to one ExportWorkflow: it holds completed and locked flags whose setters
 * raise CompletedChanged and LockedChanged, never asks to be skipped, and lets the user leave in
 * any direction. InitializeStep only raises Initialized, so any setup depends on that event's
 * handlers.
 */
using System;
using Maps.Plugins.Interfaces.Workflow;

namespace MapsPlugin.XPS.Manager
{
    public class ExportWorkflowStep : IWorkflowStep
    {
        private ExportWorkflow workflow;
        private bool isLocked;
        /// <summary>
        /// Starts as true, so the step counts as completed until something sets it otherwise.
        /// </summary>
        private bool isCompleted = true;

        public ExportWorkflowStep(ExportWorkflow workflow)
        {
            this.workflow = workflow;
        }

        public bool IsCompleted
        {
            get { return this.isCompleted; }
            // The event fires on every assignment, even when the value is unchanged.
            set
            {
                this.isCompleted = value;
                this.OnCompletedChanged();
            }
        }

        public bool IsLocked
        {
            get { return this.isLocked; }
            set
            {
                this.isLocked = value;
                this.OnLockedChanged();
            }
        }

        public string Name => "Export to Avantage"; // We don't want to localize this. It would look bad.

        public bool SkipStep => false;

        public event EventHandler CompletedChanged;
        public event EventHandler LockedChanged;

        public bool RequestLeaveStep(WorkflowStepDirection direction)
        {
            return true;
        }

        public ExportWorkflow Workflow => this.workflow;

        public event EventHandler Initialized;
        public event EventHandler NextStepChanged;
        public void InitializeStep()
        {
            this.Initialized?.Invoke(this, EventArgs.Empty);
        }

        private void OnCompletedChanged()
        {
            this.CompletedChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnLockedChanged()
        {
            this.LockedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
