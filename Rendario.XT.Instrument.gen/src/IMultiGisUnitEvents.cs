/*
 * Dispatch-only sink with a single event that has no arguments and is raised for gas settings
 * changes; the source calls it by DispId 1.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B18A1204-284C-44CB-BCD2-17587A16F9C3"), TypeLibType((short) 0x1000), InterfaceType((short) 2), ComImport]
    public interface IMultiGisUnitEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnGasesSettingsChanged();
    }
}
