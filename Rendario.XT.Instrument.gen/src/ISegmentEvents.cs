/*
 * Declares the IDispatch-only callback interface a native object uses to report changes to a
 * segment's enabled flag and polarity. Dispatch is by DispId, so those numbers must stay fixed.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("46714a74-e631-4fb5-bd6d-06a0d0d818fb"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ISegmentEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnEnableChanged([In] bool Enable);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnPolarityChanged([In] enPolarity Polarity);
    }
}
