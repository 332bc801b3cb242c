// Stand-in for the BraroTec processing service's task definitions (BraroTec.ProcessingService.
// TaskDefinitions), the vendor library whose task types the host's processing manager hands on:
// only the types the plug-in contract (046) names.
using System;

namespace BraroTec.ProcessingService.TaskDefinitions.Enums
{
    public enum TaskPriority
    {
        Normal,
        Low,
        High
    }

    public enum TaskState
    {
        Queued,
        Running,
        Finished,
        Failed,
        Aborted
    }
}

namespace BraroTec.ProcessingService.TaskDefinitions.DataStructures
{
    using BraroTec.ProcessingService.TaskDefinitions.Enums;

    /// <summary>A processing task as the service lists it.</summary>
    public class TaskInfo
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public TaskPriority Priority { get; set; }

        public TaskState State { get; set; }
    }
}

namespace BraroTec.ProcessingService.TaskDefinitions.Events
{
    using BraroTec.ProcessingService.TaskDefinitions.DataStructures;
    using BraroTec.ProcessingService.TaskDefinitions.Enums;

    /// <summary>A task changed state.</summary>
    public class TaskEventArgs : EventArgs
    {
        public TaskEventArgs(TaskInfo task, TaskState state)
        {
            Task = task;
            State = state;
        }

        public TaskInfo Task { get; }

        public TaskState State { get; }
    }
}
