/*
 * Describes an IUnknown-based COM interface that gives a sample's geometry, a default position ID,
 * lookups of named stage positions and a limit flag. Properties and methods share one vtable, so
 * the getters and the two methods must stay interleaved in the declared order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("325E66EE-0681-4BDC-A3E8-B1C7357B154C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleInfo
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

        /// <summary>
        /// Takes a SamplePositionTypeMask and returns a string array of position IDs, while
        /// GetNamedPosition takes one ID as a BSTR and returns a MaskedStagePosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string[] GetNamedPositionIDs(
            [In]
            SamplePositionTypeMask positionTypes);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        MaskedStagePosition GetNamedPosition(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string positionID);

        /// <summary>
        /// The dispatch ID resumes at 1610678276 after the two methods without a DispId attribute;
        /// keep it as given.
        /// </summary>
        [DispId(1610678276)]
        bool IsLimited
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
