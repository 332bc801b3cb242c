/*
 * Declares an IUnknown-only COM interface that reads or writes the whole voltages table as a
 * CapProbeVoltagesTablePair array in a single call each. Calls bind by vtable position, so the two
 * methods must keep this order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(0x100)]
    [Guid("1B152644-6AFF-47FC-A159-B80B3B146F03")]
    [ComImport]
    public interface ICapProbeSettings
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        CapProbeVoltagesTablePair[] GetVoltagesTable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVoltagesTable([In] CapProbeVoltagesTablePair[] table);
    }
}
