/*
 * Declares a versioned COM writer interface. It offers SupportedVersions, a check whether a
 * version supports a metadata interface id, creation of that metadata, and a write that takes
 * dimension, float data and metadata arrays.
 */
namespace Iom4AcquisitionRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("904C9283-E6F6-45DF-A373-D1CB7CFB02EC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IReferenceDataWriter2
    {
        [DispId(0x6001_0000)]
        int[] SupportedVersions { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This is an indexed property getter declared as a method; the Guid is passed by reference
        /// so that it marshals as a pointer to the interface id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6001_0001)]
        bool get_SupportsReferenceMetadata([In] int requestedVersion, [In] ref Guid iid);

        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object CreateReferenceMetadata([In] int requestedVersion, [In] ref Guid iid);

        /// <summary>
        /// Each array marshals as a SAFEARRAY of its stated type: VT_INT for the dimensions, VT_R4
        /// for the data and VT_UNKNOWN for the metadata.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object StartWriteReferenceData([In] int requestedVersion, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT), In] int[] DataDimensions, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4), In] float[] data, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN), In] object[] metadata);
    }
}
