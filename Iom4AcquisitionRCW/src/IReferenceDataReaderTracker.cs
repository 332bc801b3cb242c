/*
 * Declares a COM vtable interface that returns data as a SAFEARRAY of 4-byte floats (VT_R4) and
 * metadata as a SAFEARRAY of IUnknown pointers, each element surfaced as object.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [Guid("5315C9AD-B44A-4371-9BC3-728F4BDAC929")]
    public interface IReferenceDataReaderTracker
    {
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
        object[] GetMetadata();
    }
}
