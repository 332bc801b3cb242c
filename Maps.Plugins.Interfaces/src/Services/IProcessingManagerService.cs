/*
 * Queues and tracks processing tasks for tile layers. A task is enqueued for a TileLayerInfo with
 * a parameters object, a priority and an optional processing identification. Tasks are gathered
 * into ITaskGroupInfo groups, which can be looked up by layer and identification or by a member
 * task. A task can be aborted singly, as a group or as any batch. Each ITaskInfo reports a
 * TaskState with its own StateChanged event. The service also raises events for availability,
 * loading status, loaded tasks, added and removed groups, and task state changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.Interfaces.DataStructures;
using BraroTec.ProcessingService.TaskDefinitions;
using BraroTec.ProcessingService.TaskDefinitions.DataStructures;
using BraroTec.ProcessingService.TaskDefinitions.Enums;
using BraroTec.ProcessingService.TaskDefinitions.Events;

namespace Maps.Plugins.Interfaces.Services;

public interface IProcessingManagerService
{
    event EventHandler<EventArgs<bool>> AvailabilityChanged;

    event EventHandler<EventArgs<ITaskInfo>> TaskProcessingChanged;

    event EventHandler<TaskEventArgs> TaskStateChanged;

    event EventHandler<EventArgs<ITaskGroupInfo>> TaskGroupAdded;

    event EventHandler<EventArgs<ITaskGroupInfo>> TaskGroupRemoved; 

    event EventHandler<bool> LoadingStatusChanged;

    event EventHandler<IList<TaskInfo>> TasksLoaded;

    bool UseProcessingService { get; set; }
    event EventHandler<bool> UseProcessingServiceChanged;

    bool IsAvailable { get; }

    bool IsLoading { get; }

    ITaskGroupInfo GetTaskGroupInfo(TileLayerInfo layer, string processingIdentification = null);

    ITaskGroupInfo GetTaskGroupInfo(ITaskInfo task);

    /// <summary>
    /// Try pattern: the bool tells whether queueing succeeded, and result carries the ITaskInfo to
    /// track. Priority falls back to the enum's default value when omitted.
    /// </summary>
    bool TryEnqueueTask(
        TileLayerInfo layer,
        object parametersObject,
        out ITaskInfo result,
        TaskPriority priority = default,
        string processingIdentification = null);

    bool AbortTask(ITaskInfo task);

    bool AbortTaskGroup(ITaskGroupInfo taskGroup);

    bool AbortTasks(IEnumerable<ITaskInfo> tasksToAbort);

    /// <summary>
    /// Takes a list of parameter names and a name-to-value dictionary together. The result maps int
    /// keys to a bool each.
    /// </summary>
    Dictionary<int, bool> UpdateTasksInGroup(ITaskGroupInfo taskGroup, List<string> taskParametersNames,
        Dictionary<string, object> dictionary);

    IList<ITaskGroupInfo> TaskGroups { get; }

    /// <summary>
    /// Try pattern: a tag is parsed into a project Guid and a layer Guid through the two out
    /// parameters.
    /// </summary>
    bool TryParseTag(string tag, out Guid projectGuid, out Guid layerGuid);

    void LoadDataIfConnected(CancellationToken cancellationToken);
}

public interface ITaskGroupInfo : INotifyPropertyChanged
{
    string Identification { get; }

    string GroupTag { get; }

    string CurrentActivityDescription { get; }

    Guid LayerGuid { get; }

    IList<ITaskInfo> Tasks { get; }

    Guid ProjectGuid { get; }

    string ProjectName { get; }

    bool HasFailedTasks { get; }

    int TaskCount { get; }

    int AlreadyProcessedCount { get; }

    double Progress { get; }

    string LayerName { get; }

    void Clear();

    event EventHandler<EventArgs<ITaskInfo>> TaskChanged;
}

public interface ITaskInfo
{
    int ID { get; }

    string GroupTag { get; }

    Guid LayerGuid { get; }

    object Parameters { get; }

    TaskState State { get; }

    event EventHandler<EventArgs<TaskState>> StateChanged;
}

/// <summary>
/// Lifecycle values carried by ITaskInfo.State and its StateChanged event arguments.
/// </summary>
public enum TaskState
{
    Created,
    Queued,
    Running,
    FinishedFailed,
    FinishedSuccessful,
    Aborted,
    Unknown
}
