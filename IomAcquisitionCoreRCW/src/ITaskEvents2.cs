/*
 * Describes a second COM callback interface that reports a stop and a failure, the failure
 * carrying an HRESULT and a description.
 */
namespace IomAcquisitionCoreRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), Guid("5CA42C12-C720-48F2-A0CF-0461EDEA652D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskEvents2
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnStopped();
        /// <summary>
        /// The description arrives as a BSTR and is marshaled into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFailed(int hr, [MarshalAs(UnmanagedType.BStr)] string description);
    }
}
