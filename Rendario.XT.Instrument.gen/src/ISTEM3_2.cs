/*
 * Describes an IUnknown-based COM interface that exposes three Segment accessors and a read/write
 * pair for the annular segment settings. Calls go through the vtable, whose slots follow
 * declaration order, so the members must stay in this order; the DispId values play no part in
 * vtable calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("D79447A0-7925-4E42-8084-ABDAC4F85B9A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISTEM3_2
    {
        [DispId(001)]
        Segment BF
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(002)]
        Segment DF
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IndexerName makes this indexer appear as HA in metadata; it takes an integer segment ID
        /// and returns a Segment interface.
        /// </summary>
        [IndexerName("HA")]
        [DispId(003)]
        Segment this[
            [In] int segmentId]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// With no MarshalAs, the bool array crosses this COM interface as a SAFEARRAY, and the
        /// whole setting list moves in one call rather than one segment at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool[] GetAnnularSegmentsSettings();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetAnnularSegmentsSettings(
            [In] bool[] SegmentsSetting);

        /// <summary>
        /// Reports a single bool on its own, separate from the settings array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool GetAnnularSegmentsConfigurable();
    }
}
