namespace IomAcquisitionEdxRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// When an EDX task stops: after a real time or after a live time.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxStopCriterion
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxRealTimeStopCriterion : IEdxStopCriterion
    {
        double RealTime { get; [param: In] set; }
    }

    public interface EdxRealTimeStopCriterion : IEdxRealTimeStopCriterion
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxLiveTimeStopCriterion : IEdxStopCriterion
    {
        double LiveTime { get; [param: In] set; }
    }

    public interface EdxLiveTimeStopCriterion : IEdxLiveTimeStopCriterion
    {
    }

    /// <summary>
    /// The criteria carry only their time, so a client creates them in process.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class EdxRealTimeStopCriterionClass : EdxRealTimeStopCriterion
    {
        public double RealTime { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class EdxLiveTimeStopCriterionClass : EdxLiveTimeStopCriterion
    {
        public double LiveTime { get; set; }
    }

    /// <summary>
    /// The stop criterion of an EDX task, set before it starts.
    /// </summary>
    public partial class EdxTaskClass
    {
        public virtual extern IEdxStopCriterion StopCriterion { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }

        public virtual extern IEdxDetectorContextCollection DetectorContexts { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
