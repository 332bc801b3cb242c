using System;
using System.Collections.Generic;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Identifies the plug-in a part belongs to.
    /// </summary>
    public interface IPluginDescriptor
    {
        Guid PluginGuid { get; }
    }

    /// <summary>
    /// Hands out services by type.
    /// </summary>
    public interface IServiceLocator
    {
        T GetService<T>() where T : class;

        IEnumerable<T> GetServices<T>() where T : class;
    }

    /// <summary>
    /// The workflows a plug-in offers.
    /// </summary>
    public interface IWorkflowFactory
    {
        IList<IWorkflow> GetWorkflows();

        void InitializeWorkflows(IWorkflowCreator workflowCreator);
    }

    /// <summary>
    /// A plug-in as the host loads it through MEF: the host calls Initialize with its service
    /// locator, asks the plug-in for the services it registered, and calls Close on exit.
    /// </summary>
    public interface IPluginFactory : IServiceLocator, IPluginDescriptor, IWorkflowFactory
    {
        string DisplayName { get; }

        bool Active { get; }

        Version Version { get; }

        IApplicationState DefaultState { get; }

        void Initialize(IServiceLocator serviceLocator);

        void Close();
    }

    /// <summary>
    /// Marks a part through which plug-ins work together.
    /// </summary>
    public interface IPluginInteroperability
    {
    }

    /// <summary>
    /// A state of the application (its layout and the panels shown), that a plug-in may set.
    /// </summary>
    public interface IApplicationState
    {
        string Name { get; }
    }

    /// <summary>
    /// Data the application keeps for the current project.
    /// </summary>
    public interface IApplicationData
    {
        string Name { get; }
    }

    /// <summary>
    /// A view model of the host's views; marks what the host can show.
    /// </summary>
    public interface IViewModel
    {
    }
}

namespace Maps.Plugins.Interfaces.Workflow
{
    /// <summary>
    /// A sequence of steps the user goes through in the workflow panel.
    /// </summary>
    public interface IWorkflow : IPluginDescriptor
    {
        event EventHandler<StepChangedEventArgs> CurrentStepChanged;

        event EventHandler WorkflowFinished;

        Guid Id { get; }

        string NameUid { get; }

        string DescriptionUid { get; }

        bool CanStartWorkflow { get; }

        string CantStartWorkflowReason { get; }

        IEnumerable<IWorkflowStep> Steps { get; set; }

        IWorkflowStep CurrentStep { get; set; }

        void StartWorkflow();

        void MoveNext();

        void MovePrevious();

        bool NextStepAvailable();

        bool PreviousStepAvailable();

        void EndWorkflow(bool interupt);
    }

    /// <summary>
    /// One step of a workflow.
    /// </summary>
    public interface IWorkflowStep
    {
        event EventHandler CompletedChanged;

        event EventHandler LockedChanged;

        event EventHandler NextStepChanged;

        string Name { get; }

        bool IsCompleted { get; set; }

        bool IsLocked { get; set; }

        bool SkipStep { get; }

        bool RequestLeaveStep(WorkflowStepDirection direction);

        void InitializeStep();
    }

    /// <summary>
    /// Makes workflows for a plug-in from its steps.
    /// </summary>
    public interface IWorkflowCreator
    {
        IWorkflow CreateWorkflow(string name, IList<IWorkflowStep> steps);
    }

    /// <summary>
    /// The host-side part of a workflow that plug-ins do not call.
    /// </summary>
    public interface IWorkflowPrivate
    {
        void Reset();
    }
}
