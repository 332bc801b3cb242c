/*
 * Declares the dispatch-only event interface with three notifications on dispatch IDs 731 to 733,
 * plus a matching delegate for each. It has no allowed-positions event; ISampleControl2Events adds
 * one with ID 834.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("C118DEF4-E153-4A19-83A3-8A1E41EC7F28")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISampleControlEvents
    {
        /// <summary>
        /// Sample lists arrive as string arrays, while the active sample arrives as a single BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(731)]
        void AvailableSamplesChanged(string[] AvailableSamples);

        [DispId(732)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ActiveSampleChanged([MarshalAs(UnmanagedType.BStr)] string ActiveSample);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(733)]
        void AllowedSamplesChanged(string[] AvailableSamples);
    }

    /// <summary>
    /// Each delegate mirrors the parameters of the interface method it is named after, and
    /// ComVisible(false) hides it from COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISampleControlEvents_ActiveSampleChangedEventHandler([MarshalAs(UnmanagedType.BStr)] String ActiveSample);

    [ComVisible(false)]
    public delegate void ISampleControlEvents_AllowedSamplesChangedEventHandler(String[] AvailableSamples);

    [ComVisible(false)]
    public delegate void ISampleControlEvents_AvailableSamplesChangedEventHandler(String[] AvailableSamples);
}
