/*
 * Four directions; Next and Forwards equal Forward, and Previous equals Back.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    public enum WorkflowStepDirection
    {
        Start,
        Forward,
        Back,
        User,
        Next = Forward,
        Previous = Back,
        Forwards = Forward
    }
}
