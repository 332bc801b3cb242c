/*
 * Declares the IDispatch-only event interface a native object calls when the scan pattern state,
 * the resolution or the resolution controllability changes. Calls arrive by DispId, so these
 * numbers, not the declaration order, must match the source.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9f3756a5-9e1e-4f56-99e5-f256aeb645af"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IScanningEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnScanPatternStateChanged([In] enBeamScanPatternState State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnResolutionChanged([In] int Width, [In] int Height, [In] int Depth);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void OnResolutionControllableChanged([In] int ResolutionControllable);
    }
}
