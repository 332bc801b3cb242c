/*
 * Drives one axis chosen by a CoordinateMask, either by continuous relative jogging or by a single
 * step, each with its own strategy interface. StopJogging takes no axis argument. The vtable order
 * of the three members must be kept.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("26D7F8E6-9DFA-4525-A76D-D1836DE77655"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISingleAxisTracking
    {
        /// <summary>
        /// relativeSpeed and stepSize have no In attribute, but by-value parameters are inbound by
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRelativeJogging([In] CoordinateMask Axis, double relativeSpeed, [MarshalAs(UnmanagedType.Interface), In] IJoggingStrategy strategy);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoStep([In] CoordinateMask Axis, double stepSize, [In, MarshalAs(UnmanagedType.Interface)] IMoveStrategy strategy);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopJogging();
    }
}
