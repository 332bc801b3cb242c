/*
 * Controls the sight position through an IUnknown-based vtable interface: it can move to a target,
 * record a position without moving, stop, and check whether a move is permitted. Because calls
 * bind to vtable slots, the members must keep their declared order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("401013D4-4B72-4E37-A4B4-4E927E68311D"), ComImport, TypeLibType(TypeLibTypeFlags.FDual)]
    public interface ISightPosition
    {
        /// <summary>
        /// Unlike MoveToSightPosition, this sets the current position without issuing a move.
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentSightPositionWithoutMove([In] enSightPosition newSightPosition);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010004)]
        void MoveToSightPosition([In] enSightPosition targetSightPosition);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010005)]
        void Stop();
        /// <summary>
        /// Returns an int, not a bool, so callers get a numeric result rather than a flag.
        /// </summary>
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall)]
        int IsMoveToSightPositionAllowed([In] enSightPosition targetSightPosition);
    }
}
