/*
 * Pairs a workflow step with the WPF control that displays it; both are fixed at construction. The
 * mineralogy plugin's identifier is reported as the owning plugin.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Mineralogy.Plugin.Workflows {
    public class WorkflowStepControlContainer: IWorkflowStepControlContainer {
        public Guid PluginGuid => Plugin.MineralogyPlugin.PluginId;


        public Control Control { get; }

        public IWorkflowStep Step { get; }

        public WorkflowStepControlContainer(IWorkflowStep step, Control control) {
            Control = control;
            Step = step;
        }


    }
}
