/*
 * Wraps a COM collection of camera acquisition modes that exposes an enumerator, a default indexer
 * and a count.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("3985E7C4-FC18-473A-B9EB-1466B4426E03")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraAcquisitionModeCollection
    {
        /// <summary>
        /// The custom marshaler turns the returned IEnumVARIANT into a managed IEnumerator, so
        /// foreach works on this interface by pattern even though it does not implement
        /// IEnumerable. Current is typed object, so each item needs a cast to
        /// CameraAcquisitionMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0)]
        [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")]
        CameraAcquisitionMode this[int index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionMode")] get; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }
}
