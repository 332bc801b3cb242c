/*
 * Declares an IUnknown-based COM interface for a device. It stops the device and reads which axes
 * are homed, homeable or locked as a CoordinateMask. It also homes the axes in a mask, sets the
 * locked axes, and prepares for unload or load. Calls bind by vtable position, so reordering the
 * eight methods breaks them, and a failing HRESULT is raised as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("2701E414-A385-45F5-8DA3-0AC77138662D")]
    [TypeLibType(0x100)]
    [InterfaceType((short)1)]
    public interface ICompustageDevice
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();

        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateMask GetHomedAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateMask GetHomeableAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void HomeAxes([In] CoordinateMask mask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateMask GetLockedAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLockedAxes([In] CoordinateMask lockedAxes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrepareForUnload();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrepareForLoad();
    }
}
