/*
 * Commands the slicer feed axis: homing, stopping, absolute moves and jogging at a given velocity,
 * with queries for its position and velocity ranges. PositionLimits and VelocityLimits return
 * their bounds as out pairs, which callers can use to check arguments before calling Move or
 * StartJogging. Calls bind by vtable order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual), Guid("A795FA6C-11F1-475D-9549-33B521522487"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISlicerFeed
    {
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
        void Home();
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        /// <summary>
        /// Fills both bounds in one call through out parameters; the method returns nothing.
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
        void PositionLimits([Out] out double minPosition, [Out] out double maxPosition);
        [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall)]
        void VelocityLimits([Out] out double minVelocity, [Out] out double maxVelocity);
        /// <summary>
        /// joggingVelocity is a double; compare it with the range from VelocityLimits.
        /// </summary>
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall)]
        void StartJogging([In] double joggingVelocity);
        [DispId(0x60010007), MethodImpl(MethodImplOptions.InternalCall)]
        void Move([In] double Position);
    }
}
