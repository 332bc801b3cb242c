/*
 * Adds a stepper resource name and a First, Middle or Last position to a workflow step.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    public enum StepPosition
    {
        First,
        Middle,
        Last,
    }

    public interface IWorkflowArrowedStep : IWorkflowStep
    {
        string ArrowedStepperResourceName { get; }
        StepPosition Position { get; }
    }
}
