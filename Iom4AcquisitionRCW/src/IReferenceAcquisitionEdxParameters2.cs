/*
 * Declares a COM vtable interface for EDX reference acquisition parameters: readable element
 * lines, a settable element-line selection, a quick-measurement flag, and the available and
 * accepted segments. Members must stay in their declared order, because calls bind by vtable slot
 * and not by name or DispId.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A585FF40-71CE-471A-8171-E2B8FF052231")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReferenceAcquisitionEdxParameters2
    {
        [DispId(0x6001_0000)]
        ElementLine[] SupportedElementLines { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] get; }

        /// <summary>
        /// Both getter and setter marshal the array as a SAFEARRAY of records, so ElementLine must
        /// stay layout-compatible with the native record.
        /// </summary>
        [DispId(0x6001_0001)]
        ElementLine[] elementLines { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] set; }

        [DispId(0x6001_0003)]
        bool QuickMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// This call has no DispId, and a failing HRESULT from it surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcceptAvailableSegments();

        [DispId(0x6001_0006)]
        ReferenceAcquisitionEdxAvailableSegment[] AvailableSegments { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] get; }

        [DispId(0x6001_0007)]
        int[] AcceptedSegments { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)] get; }
    }
}
