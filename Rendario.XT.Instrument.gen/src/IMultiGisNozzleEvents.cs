/*
 * Dispatch-only event sink for the nozzle, covering state changes, a new current position name and
 * changes to the saved position list.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2B1457B8-E68F-427C-AC1F-162E1F3C8684"), InterfaceType((short) 2), TypeLibType((short) 0x1000), ComImport]
    public interface IMultiGisNozzleEvents
    {
        /// <summary>
        /// Calls arrive by DispId, so 0xed, 0xee and 0xef (237, 238, 239) must match the source;
        /// their declaration order does not matter.
        /// </summary>
        [DispId(0xed), MethodImpl(MethodImplOptions.InternalCall)]
        void OnNozzleStateChanged([In] Rendario.XT.Instrument.gen.MultiGisNozzleState State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xee)]
        void OnNozzleCurrentPositionChanged([In, MarshalAs(UnmanagedType.BStr)] string currentPositionName);
        [DispId(0xef), MethodImpl(MethodImplOptions.InternalCall)]
        void OnNozzlePositionsChanged();
    }
}
