/*
 * Pairs one workflow step with the control that displays it so the host UI can show that step.
 * Step and control are fixed in the constructor and read-only outside.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Workflow;

namespace MapsPlugin.XPS.Plugin
{
	public class WorkflowStepControlContainer : IWorkflowStepControlContainer
	{
		public Guid PluginGuid { get; private set; }

		public Control Control { get; private set; }

		public IWorkflowStep Step { get; private set; }

		public WorkflowStepControlContainer(IWorkflowStep step, Control control)
		{
			Control = control;
			Step = step;
		}
	}
}
