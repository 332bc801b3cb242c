/*
 * Declares a vtable-only COM interface, based on IUnknown with no IDispatch, that has one
 * argument-less call; callers bind to it by slot.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("9ABC3EF0-B931-4C68-A230-8B3076F8BB7D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITiltXCorrection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReloadConfiguration();
    }
}
