/*
 * Describes an IUnknown-based COM interface that sets the sample by name, lists the samples at a
 * stage position, fetches an ISampleInfo for a sample ID, and allows or bars a sample. Every
 * string parameter crosses as a BSTR, and member order fixes the vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("1C9BA258-F39A-476F-B9E2-CDCBDF1BA54F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSample(
            [MarshalAs(UnmanagedType.BStr)]
            [In] string sampleName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string[] GetSamplesOnPosition(
            [In] MaskedCoordinates rawPosition);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISampleInfo GetSampleInfo(
            [MarshalAs(UnmanagedType.BStr)]
            [In] string sampleID);

        /// <summary>
        /// The bool has no MarshalAs, so on this COM interface it is sent as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSampleAllowed(
            [MarshalAs(UnmanagedType.BStr)]
            [In] string sampleID, [In] bool Allowed);
    }
}
