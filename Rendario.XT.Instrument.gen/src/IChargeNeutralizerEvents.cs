/*
 * Declares the dispatch-only sink the COM side calls at dispatch id 1 to report a change in an
 * enChargeNeutralizerState value. It also declares a delegate with the same parameter for managed
 * handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComVisible(false)]
    public delegate void IChargeNeutralizerEvents_OnChargeNeutralizerStateChangedEventHandler(
        [In] enChargeNeutralizerState State);

    [ComImport]
    [TypeLibType(4096)]
    [Guid("9D949C6A-855F-4D9E-9325-D57D845053FC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChargeNeutralizerEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnChargeNeutralizerStateChanged([In] enChargeNeutralizerState State);
    }
}
