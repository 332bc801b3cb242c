/*
 * A separate IUnknown-based interface with its own GUID that does not derive from ISampleControl,
 * so an object must be queried for each interface on its own. Its members keep ISampleControl's
 * order, but GetSampleInfo here also takes a holder ID and returns ISampleInfo2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("5E0E705C-A587-453A-8124-7CB8525D35A6")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISampleControl2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSample([In][MarshalAs(UnmanagedType.BStr)] string sampleName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string[] GetSamplesOnPosition(
            [In] MaskedCoordinates rawPosition);

        /// <summary>
        /// Both IDs are BSTRs and the holder ID comes first, so swapping the arguments still
        /// compiles but sends the wrong values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISampleInfo2 GetSampleInfo(
            [In][MarshalAs(UnmanagedType.BStr)] string holderId,
            [In][MarshalAs(UnmanagedType.BStr)] string sampleID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSampleAllowed([In][MarshalAs(UnmanagedType.BStr)] string sampleID, [In] bool Allowed);
    }
}
