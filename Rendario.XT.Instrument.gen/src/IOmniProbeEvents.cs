/*
 * Declares a dispatch-only COM event interface that reports a probe state change as an
 * enOmniProbeState. It also declares a matching delegate type for managed handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("D86DCC6C-25BA-4AF3-8192-AD186CD067D5")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IOmniProbeEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnStateChanged([In] enOmniProbeState enProbeState);
    }

    /// <summary>
    /// Hidden from COM; its signature mirrors OnStateChanged, so a handler receives the same
    /// enOmniProbeState value.
    /// </summary>
    [ComVisible(false)]
    public delegate void IOmniProbeEvents_OnStateChangedEventHandler([In] enOmniProbeState enProbeState);
}
