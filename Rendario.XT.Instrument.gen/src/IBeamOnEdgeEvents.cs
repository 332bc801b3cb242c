/*
 * Dispatch-only event interface for beam-on-edge notifications about a parameter change, a scan
 * start and a scan stop, plus one no-argument delegate per callback. Delivery goes by DispId 0, 1
 * and 2.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("B16AD1FE-B84A-4AFF-80B2-E6DE57D91595")]
    [InterfaceType(2)]
    [TypeLibType(4096)]
    [DefaultMember("OnBeamOnEdgeParameterChanged")]
    public interface IBeamOnEdgeEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        void OnBeamOnEdgeParameterChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnBeamOnEdgeScanStart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnBeamOnEdgeScanStop();
    }
    [ComVisible(false)]
    public delegate void IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler();
    [ComVisible(false)]
    public delegate void IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler();
    [ComVisible(false)]
    public delegate void IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler();
}
