/*
 * Declares the dispatch-only callback interface that a positioning object calls when a position
 * changes.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// As a pure dispinterface, the event reaches OnPositionChanged by DispId 2 alone, not by
    /// method order.
    /// </summary>
    [ComImport]
    [Guid("7D0B02ED-532C-4D69-BBDE-494C2533CD2B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDBBeamPositioningEvents
    {
        /// <summary />
        [DispId(0x00000002)]
        void OnPositionChanged([In] enCoordinateSystemType System, [In] double x, [In] double y, [In] double z, [In] double r, [In] double t);
    }
}
