/*
 * Dispatch-only sink for the retractable device, reporting by DispId a change of the current named
 * position, of the allowed names, or of state.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names OnActualNamedPositionChanged because it carries DispId 0, the default
    /// member of a dispatch interface.
    /// </summary>
    [Guid("7B1B3C9C-7260-11EE-B962-0242AC120002"), TypeLibType((short) 0x1000), InterfaceType((short) 2), DefaultMember("OnActualNamedPositionChanged"), ComImport]
    public interface IMultiPositionRetractableDeviceEvents
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        void OnActualNamedPositionChanged();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnAllowedNamedPositionsChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnStateChanged([In] Rendario.XT.Instrument.gen.MultiPositionRetractableDeviceState State);
    }
}
