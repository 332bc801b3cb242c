/*
 * Extends sight-position moves with an explicit target Position and a move strategy.
 * CreateDefaultSightPositionMoveStrategy returns a strategy object that can be adjusted and then
 * passed to both the move and its permission check. As an IUnknown-based interface, calls depend
 * on the declared member order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("4E1938FD-9E0E-4205-BEAB-28CBC3A1DE77"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISightPosition2
    {
        /// <summary>
        /// Target is passed by reference and marked In; strategy is a COM interface pointer, such
        /// as one from CreateDefaultSightPositionMoveStrategy.
        /// </summary>
        [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToSightPositionWithTargetPosition([In] enSightPosition targetSightPosition, [In] ref Position Target, [MarshalAs(UnmanagedType.Interface), In] ISightPositionMoveStrategy strategy);
        /// <summary>
        /// Takes the same three arguments as the move, so a check and a move can share one target
        /// and strategy; the result is an int, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001)]
        int IsMoveToSightPositionWithTargetPositionAllowed([In] enSightPosition targetSightPosition, [In] ref Position Target, [MarshalAs(UnmanagedType.Interface), In] ISightPositionMoveStrategy strategy);
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISightPositionMoveStrategy CreateDefaultSightPositionMoveStrategy();
    }
}
