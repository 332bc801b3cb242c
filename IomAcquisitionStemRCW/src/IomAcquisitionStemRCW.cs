namespace IomAcquisitionStemRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    using IomAcquisitionScanRCW;
    using Rendario.Common.gen;

    /// <summary>
    /// How the offset of a STEM detector is kept: fixed at its value, or adapted by the server.
    /// </summary>
    public enum OffsetMode
    {
        OffsetModeFixed = 0,
        OffsetModeAdaptive = 1
    }

    /// <summary>
    /// The bit depth a STEM detector context acquires with.
    /// </summary>
    public enum StemDetectorBitDepth
    {
        StemDetectorBitDepth8 = 0,
        StemDetectorBitDepth16 = 1
    }

    /// <summary>
    /// A STEM detector: its insertion (through IDetector2), gain and offset with their ranges,
    /// collection angle range, and the contexts it acquires with.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStemDetector : IDetector2
    {
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        double GetGain();

        void SetGain([In] double gain);

        double GetOffset();

        void SetOffset([In] double offset);

        OffsetMode OffsetMode { get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetGainRange();

        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetOffsetRange();

        [return: MarshalAs(UnmanagedType.Interface)]
        RangeFloat GetCollectionAngleRange();

        /// <summary>
        /// Enables the detector if it is not enabled, and returns it so that a setting can follow.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IStemDetector EnableWhenNeeded();

        void DisableWhenNeeded();

        [return: MarshalAs(UnmanagedType.Interface)]
        IStemDetectorContext CreateContext();
    }

    /// <summary>
    /// The context a STEM detector acquires with; it adds the bit depth to the scanning detector
    /// context.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStemDetectorContext : IScanningDetectorContext
    {
        StemDetectorBitDepth GetBitDepth();

        void SetBitDepth([In] StemDetectorBitDepth bitDepth);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface StemDetector : IStemDetector
    {
    }

    /// <summary>
    /// One segment of a multi-segment STEM detector, with its own gain and offset.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStemDetectorSegment
    {
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        double GetGain();

        void SetGain([In] double gain);

        double GetOffset();

        void SetOffset([In] double offset);
    }

    /// <summary>
    /// The context of one segment: whether the segment takes part in the acquisition.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStemDetectorSegmentContext
    {
        IStemDetectorSegment Segment { [return: MarshalAs(UnmanagedType.Interface)] get; }

        bool IsEnabled { get; }

        void Enable();

        void Disable();
    }

    /// <summary>
    /// A STEM detector made of segments; its multi-segment context holds one context a segment.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IMultiSegmentStemDetector : IStemDetector
    {
        IStemDetectorSegment[] Segments { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        IMultiSegmentStemDetectorContext CreateMultiSegmentContext();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IMultiSegmentStemDetectorContext : IStemDetectorContext
    {
        IStemDetectorSegmentContext[] SegmentContexts { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }
    }
}
