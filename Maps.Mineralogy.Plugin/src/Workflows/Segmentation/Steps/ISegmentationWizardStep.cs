/*
 * A workflow step that asks for initialization or a UI update through two Action events.
 */
using System;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps
{
    public interface ISegmentationWizardStep : IWorkflowStep
    {
        event Action InitializationRequested;
        event Action UIUpdateRequested;
    }
}
