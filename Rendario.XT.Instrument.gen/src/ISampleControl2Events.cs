/*
 * Declares a dispatch-only event interface with four notifications, plus one delegate per
 * notification with matching parameters so that managed handlers can be attached. Because calls
 * arrive through IDispatch, each method is matched by its DispId (831 to 834), not by its name or
 * position, so changing an ID stops that event from reaching its handler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("73F59644-5AAF-4461-891D-5F7710161A4F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISampleControl2Events
    {
        [DispId(831)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AvailableSamplesChanged(string[] AvailableSamples);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(832)]
        void ActiveSampleChanged([MarshalAs(UnmanagedType.BStr)] string ActiveSample);

        [DispId(833)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AllowedSamplesChanged(string[] AvailableSamples);

        /// <summary>
        /// Carries no arguments, unlike the three sample events above.
        /// </summary>
        [DispId(834)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AllowedPositionsChanged();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM type export; each one mirrors the
    /// parameters of the event method it is named after.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISampleControl2Events_ActiveSampleChangedEventHandler([MarshalAs(UnmanagedType.BStr)] String ActiveSample);

    [ComVisible(false)]
    public delegate void ISampleControl2Events_AllowedPositionsChangedEventHandler();

    [ComVisible(false)]
    public delegate void ISampleControl2Events_AllowedSamplesChangedEventHandler(String[] AvailableSamples);

    [ComVisible(false)]
    public delegate void ISampleControl2Events_AvailableSamplesChangedEventHandler(String[] AvailableSamples);
}
