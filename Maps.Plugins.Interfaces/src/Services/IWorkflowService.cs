using System;
using System.Collections.Generic;
using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces.Services;
using System.Windows;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Plugins.Interfaces.Services;

public interface IWorkflowService : INotifyPropertyChanged
{
    /// <summary>
    /// This is the workflow that is currently in use.  Will be null if no current workflow
    /// exists.
    /// </summary>
    IWorkflow CurrentWorkflow { get; }

    /// <summary>
    /// Whether or not there is an active workflow ongoing. This is the same as checking
    /// CurrentWorkflow == null
    /// </summary>
    bool WorkflowInProgress { get; }

    /// <summary>
    /// True if we can start a new workflow. False otherwise.
    /// </summary>
    bool CanStartWorkflow { get; }

    /// <summary>
    /// This method returns true if a new Workflow can start and false otherwise.
    /// </summary>
    bool DetermineCanStartWorkflow<T>(Guid pluginGuid, out string reasonWhyNot) where T: class, IWorkflow;

    /// <summary>
    /// Use this mechanism to start a workflow. Just call this and the workflow controls will
    /// show up when they are ready.
    /// </summary>
    /// <param name="workflow">The workflow that will be run.</param>
    void StartWorkflow(IWorkflow workflow);

    /// <summary>
    /// End the current workflow. Libraries should use this method to either end the workflow
    /// normally or cancel the active workflow.
    /// </summary>
    void EndWorkflow(bool interupt);

    /// <summary>
    /// Starts global alignment.
    /// </summary>
    void StartGlobalAlignment();

    /// <summary>
    /// Starts alignment of the holder.
    /// </summary>
    void StartHolderAlignment();

    /// <summary>
    /// Each pair in points maps one point to another; numPoints states how many pairs are expected.
    /// </summary>
    void StartLayerAlignment(List<Guid> layerGuids, List<KeyValuePair<Point, Point>> points, int numPoints, Guid pluginGuid, bool justFineAlignment = false);

    /// <summary>
    /// Returns the started workflow so the caller can follow it.
    /// </summary>
    ITileSelectionWorkflow StartTileSelectionWorkflow();

    /// <summary>
    /// The two flags choose which holder alignment follows initialization.
    /// </summary>
    IHolderInitializationWorkflow StartHolderInitializationWorkflow(bool continueWithQuickHolderAlignment = false, bool continueWithHolderAlignment = false);

    /// <summary>
    /// Adds a workflow to be utilized.
    /// </summary>
    /// <param name="workflow">The workflow to be added.</param>
    void AddWorkflow(IWorkflow workflow);

    /// <summary>
    /// returns all of the workflows.
    /// </summary>
    /// <returns>Returns all registered workflows.</returns>
    IList<IWorkflow> GetWorkflows();

    /// <summary>
    /// Gets and returns a specific workflow based on its type.
    /// </summary>
    /// <param name="workflowType">The workflow type.</param>
    /// <returns>Returns a workflow of that type if it exists, otherwise, it will return null.</returns>
    IWorkflow GetWorkflow(Type workflowType);

    /// <summary>
    /// Expands the workflow steppers.
    /// </summary>
    void ExpandSteppers();

    /// <summary>
    /// Raised when a workflow starts.
    /// </summary>
    event EventHandler? WorkflowStarted;

    /// <summary>
    /// Raised when a workflow ends.
    /// </summary>
    event EventHandler? WorkflowEnded;

    /// <summary>
    /// Raises ChangePanelSizeRequested for the panel host.
    /// </summary>
    void ChangePanelSize(RequestedWorkflowPanelSize panelSize);
    
    /// <summary>
    /// Raises ChangeSteppersSizeRequested for the stepper host.
    /// </summary>
    void ChangeSteppersSize(RequestedWorkflowStepperSize stepperSize);

    event EventHandler<ChangeWorkflowPanelSizeEventArgs>? ChangePanelSizeRequested;
    
    event EventHandler<ChangeSteppersSizeEventArgs>? ChangeSteppersSizeRequested;

    /// <summary>
    /// Raises ChangePanelVisibilityRequested for the given panel.
    /// </summary>
    void ChangePanelVisibility(RequestedPanel panel, bool visible);

    event EventHandler<ChangePanelVisibilityEventArgs>? ChangePanelVisibilityRequested;
}

/// <summary>
/// Custom leaves the panel size to the host.
/// </summary>
public enum RequestedWorkflowPanelSize
{
    Default,
    Full,
    Custom,
    Wide
}

public enum RequestedWorkflowStepperSize
{
    None,
    Expanded,
    Collapsed
}

public enum RequestedPanel
{
    LeftPanel,
    RightPanel
}
