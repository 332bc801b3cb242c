/*
 * A control that is also a plugin descriptor and exposes its workflow step.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using Maps.Plugins.Interfaces.Controls;

    public interface IWorkflowStepControlContainer : IControl, IPluginDescriptor
    {
        IWorkflowStep Step { get; }
    }
}
