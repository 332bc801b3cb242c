/*
 * Declares an IUnknown-based COM interface with one call that sets a beam current index and a high
 * voltage together.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [Guid("81DA3243-2E25-47D9-A3F5-BE019A8116E9")]
    [TypeLibType(0x100)]
    [InterfaceType((short)1)]
    [ComImport]
    public interface IColumnControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBeamCurrentIndexAndHighVoltage([In] int Index, [In] double Voltage);
    }
}
