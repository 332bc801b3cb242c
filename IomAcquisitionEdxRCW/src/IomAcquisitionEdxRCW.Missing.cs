namespace IomAcquisitionEdxRCW
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;

    /// <summary>
    /// The protector of a SuperX detector; callers reach the gun lens intensity limiter through
    /// it. Its events come through ISuperXProtectorEvents.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXProtector
    {
        SuperXGunLensIntensityLimiter GunLensIntensityLimiter { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface SuperXProtector : ISuperXProtector, ISuperXProtectorEvents_Event
    {
    }

    /// <summary>
    /// Calibration of a SuperX segment; ISuperXSegmentCalibration2 carries the members callers
    /// use.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXSegmentCalibration
    {
    }

    /// <summary>
    /// The segments of a SuperX detector, enumerated as ISuperXSegment.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXSegmentCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        ISuperXSegment this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { get; }
    }

    /// <summary>
    /// The segment contexts of a SuperX detector context, enumerated as ISuperXSegmentContext.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXSegmentContextCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        ISuperXSegmentContext this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { get; }
    }

    /// <summary>
    /// The segment contexts of a SuperX G2 detector context, enumerated as
    /// ISuperXG2SegmentContext.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXG2SegmentContextCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        ISuperXG2SegmentContext this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { get; }
    }

    public partial class EdxTaskClass
    {
        public virtual extern TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
