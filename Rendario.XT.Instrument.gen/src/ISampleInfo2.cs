/*
 * Repeats every ISampleInfo member in the same order under a new GUID and adds
 * GetAllowedPositionIDs as the last slot. It has no compile-time relation to ISampleInfo, so code
 * written against one interface does not accept the other. New members must go at the end, because
 * inserting one earlier would shift the slots of every member after it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("377C74CE-EC0A-4BDE-9438-3C89C4D9A624")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleInfo2
    {
        [DispId(1610678272)]
        ISampleGeometry Geometry
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678273)]
        String DefaultPositionID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string[] GetNamedPositionIDs(
            [In]
            SamplePositionTypeMask positionTypes);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        MaskedStagePosition GetNamedPosition(
            [MarshalAs(UnmanagedType.BStr)]
            [In]
            string positionID);

        [DispId(1610678276)]
        bool IsLimited
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Has the same shape as GetNamedPositionIDs, taking a mask and returning a string array of
        /// IDs, but lists allowed positions instead of named ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string[] GetAllowedPositionIDs(
            [In]
            SamplePositionTypeMask positionTypes);
    }
}
