/*
 * Workflow with a stepper whose steps can be expanded. CanGoToStep can be checked before GoToStep,
 * and ExpandStepsChanged is a settable EventHandler property, not an event.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System;

    public interface IWorkflowArrowed : IWorkflow
    {
        bool StepsExpanded { get; set; }
        EventHandler ExpandStepsChanged { get; set; }

        void GoToStep(IWorkflowArrowedStep step);
        bool CanGoToStep(IWorkflowArrowedStep step);
    }
}
