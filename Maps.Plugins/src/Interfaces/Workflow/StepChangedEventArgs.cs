/*
 * Tells handlers which way a workflow step change went, as a read-only WorkflowStepDirection.
 */
using System;

namespace Maps.Plugins.Interfaces.Workflow
{
    public class StepChangedEventArgs : EventArgs
    {
        public WorkflowStepDirection Direction { get; }

        public StepChangedEventArgs(WorkflowStepDirection direction)
        {
            Direction = direction;
        }
    }
}
