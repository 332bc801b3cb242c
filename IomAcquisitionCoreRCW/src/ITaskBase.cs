namespace IomAcquisitionCoreRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The base of every acquisition task: its state. The task interfaces of the camera and EDX
    /// servers restate it with new.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ITaskBase
    {
        TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class TaskClass
    {
        public virtual extern TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}

namespace IomAcquisitionCoreRCW
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A task that records; the camera recording task extends it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRecordingTask : ITaskBase
    {
    }
}
