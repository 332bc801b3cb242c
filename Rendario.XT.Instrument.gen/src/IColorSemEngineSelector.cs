/*
 * Declares an IUnknown-based COM interface that attaches an engine by name and detaches it. It
 * also reports the attached engine's name as a BSTR and whether any engine is attached. Calls bind
 * by vtable position, so the four methods must keep their order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("7375FE0E-B045-4402-88F2-231B45A8CB8C")]
    [TypeLibType(0x100)]
    [InterfaceType((short)1)]
    public interface IColorSemEngineSelector
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAttachedEngine();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void AttachEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DetachEngine();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEngineAttached();
    }
}
