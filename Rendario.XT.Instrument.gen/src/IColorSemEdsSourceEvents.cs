/*
 * Declares the dispatch-only sink the COM side calls at dispatch id 1 to signal a state change
 * with no arguments. It also declares a parameterless delegate of the same shape for managed
 * handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComVisible(false)]
    public delegate void IColorSemEdsSourceEvents_StateChangedEventHandler();

    [Guid("F65C7F87-5EB1-446F-94A3-ED0C0CBD8CB5")]
    [TypeLibType(4096)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorSemEdsSourceEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged();
    }
}
