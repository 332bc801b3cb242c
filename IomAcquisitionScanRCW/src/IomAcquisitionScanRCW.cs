namespace IomAcquisitionScanRCW
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    using Rendario.Common.gen;
    using Rendario.Imaging.gen.Scanning;

    /// <summary>
    /// The state of a scan task. The task's callers name the states by their type-library names
    /// (eSCANSTATE_...), the state event's callers by the short names; both name the same values.
    /// </summary>
    public enum ScanState
    {
        ScanStateStopped = 0,
        ScanStateRunning = 1,
        ScanStateWaiting = 2,
        ScanStateTerminating = 3,
        eSCANSTATE_IDLE = ScanStateStopped,
        eSCANSTATE_RUNNING = ScanStateRunning,
        eSCANSTATE_WAITING = ScanStateWaiting,
        eSCANSTATE_STOPPING = ScanStateTerminating
    }

    /// <summary>
    /// The scan generator: the raster sizes it supports, the dwell time range, its scan range,
    /// the idle pattern the beam rests in, and the tasks that scan.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScan
    {
        Size2DInt[] AlignedRasterSizes { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }

        RangeFloat DwellTimeRange { [return: MarshalAs(UnmanagedType.Interface)] get; }

        double GetFrameTime([In, MarshalAs(UnmanagedType.Interface)] IPattern pattern);

        void SetIdleScanPattern([In, MarshalAs(UnmanagedType.Interface)] IPattern pattern);

        [return: MarshalAs(UnmanagedType.Interface)]
        IPattern GetIdleScanPattern();

        [return: MarshalAs(UnmanagedType.Interface)]
        TransformationMatrix2D GetScanRange();

        [return: MarshalAs(UnmanagedType.Interface)]
        IScanTask CreateTask();
    }

    /// <summary>
    /// Creates the scan parameters of one scan of an alternating scan.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanFactory
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreateScan();
    }

    /// <summary>
    /// The pattern and end position of one scan.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanParameters
    {
        void SetScanPattern([In, MarshalAs(UnmanagedType.Interface)] IPattern pattern);

        void SetEndPosition([In, MarshalAs(UnmanagedType.Interface)] ScanPosition endPosition);
    }

    /// <summary>
    /// The detector contexts that acquire during a scan.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDetectorSelection
    {
        IScanningDetectorContextCollection ScanningDetectorContexts { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanningDetectorContextCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(1)]
        int Count { get; }

        void Add([In, MarshalAs(UnmanagedType.Interface)] IScanningDetectorContext context);
    }

    /// <summary>
    /// A scan task: it runs its pattern until the end position, with the detector contexts
    /// selected for it. Synchronize and Continue step a task that waits between frames.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanTask : ITask
    {
        ScanState ScanState { get; }

        IScanningDetectorContextCollection ScanningDetectorContexts { [return: MarshalAs(UnmanagedType.Interface)] get; }

        void SetScanPattern([In, MarshalAs(UnmanagedType.Interface)] IPattern pattern);

        void SetEndPosition([In, MarshalAs(UnmanagedType.Interface)] ScanPosition endPosition);

        [return: MarshalAs(UnmanagedType.Interface)]
        TransformationMatrix2D GetScanTransformation();

        void SetScanTransformation([In, MarshalAs(UnmanagedType.Interface)] TransformationMatrix2D transformation);

        void Synchronize();

        void Continue();
    }

    /// <summary>
    /// Outgoing interface of a scan task.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanTaskEvents
    {
        void ScanStateChanged([In] ScanState scanState);
    }

    [ComVisible(false)]
    public delegate void IScanTaskEvents_ScanStateChangedEventHandler([In] ScanState scanState);

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IScanTaskEvents_Event
    {
        event IScanTaskEvents_ScanStateChangedEventHandler ScanStateChanged;
    }

    /// <summary>
    /// A scan task that alternates between several scans; the active index counts from 0.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAlternatingScanAcquisition2
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IScanParametersCollection GetScans();

        int GetActiveScanIndex();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanParametersCollection
    {
        int Count { get; }

        void Add([In, MarshalAs(UnmanagedType.Interface)] IScanParameters scan);

        void Clear();
    }

    /// <summary>
    /// A detector that acquires synchronised with the scan, such as a pixelated detector. Callers
    /// only cast it to the detector interfaces.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanSynchronizable
    {
    }
}
