/*
 * Declares an IUnknown-based COM interface that returns the active context object, lists available
 * engines as ColorSemEngineInfo records, and lists active engines by name. It also activates or
 * deactivates an engine by name. ActivateEngine takes its request as a plain IUnknown object, so
 * any COM object can be passed without a typed interface. Calls bind by vtable position, so method
 * order must be kept.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [TypeLibType((short)0x100)]
    [Guid("53877E84-CDCA-4EA7-BEE5-F78098634CAF")]
    [InterfaceType((short)1)]
    public interface IColorSemManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CoColorSemContext GetActiveContext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        ColorSemEngineInfo[] GetAvailableEngines();

        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetActiveEngines();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateEngine(
            [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.IUnknown)] object request);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeactivateEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
