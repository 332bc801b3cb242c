/*
 * Declares the callback interface and handler type for height-map data changes.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// This event is bound by DispId 0x0d through IDispatch only.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("C6901C8F-2F48-4780-AC18-23DDE5C79AD4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDBHeightmapEvents
    {
        /// <summary />
        [DispId(0x0000000d)]
        void OnDataChanged();
    }

    /// <summary>
    /// This handler type matches OnDataChanged and is hidden from COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDBHeightmapEvents_OnDataChangedEventHandler();
}
