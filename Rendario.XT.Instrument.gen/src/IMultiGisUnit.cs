/*
 * Declares two enclosure commands, pump and vent, on a dual interface; early-bound calls use
 * vtable slots, while DispIds 6 and 7 serve IDispatch callers.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("64DAEB97-2DA2-4D52-918D-966686EDC1FE"), TypeLibType((short) 0x1040), ComImport]
    public interface IMultiGisUnit
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void PumpEnclosure();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void VentEnclosure();
    }
}
