/*
 * Holds the options for a sight-position move as two read-write properties on an IUnknown-based
 * interface. Objects of this type are passed into ISightPosition2 moves and checks, so values set
 * here travel with those calls.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5B85F784-95E7-42EE-8ED7-284817B9CFDF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISightPositionMoveStrategy
    {
        /// <summary>
        /// ToSample is read and written as a BSTR.
        /// </summary>
        [DispId(0x60010000)]
        string ToSample { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60010002)]
        enSightPositionMoveLimitsStrategy SightPositionMoveLimitsStrategy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
