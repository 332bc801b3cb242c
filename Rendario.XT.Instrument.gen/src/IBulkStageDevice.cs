/*
 * IUnknown-based control interface for a bulk stage. It can stop motion, read which axes are
 * homed, homeable or locked, home a chosen set of axes, and replace the locked set. Axis sets are
 * passed as CoordinateMask values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("B5674867-9D1D-475B-822F-BF2207A857A9")]
    [InterfaceType(1)]
    [TypeLibType(256)]
    public interface IBulkStageDevice
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();

        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateMask GetHomedAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateMask GetHomeableAxes();

        /// <summary>
        /// Only the axes in the mask are passed to the device for homing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HomeAxes([In] CoordinateMask mask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateMask GetLockedAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLockedAxes([In] CoordinateMask lockedAxes);
    }
}
