/*
 * IUnknown-only COM interface with one parameterless, void call, WaitForMeasuredValue. It is bound
 * through the vtable, not through IDispatch.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("9AA30365-FC0B-46DD-880E-9E35D68218F5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(256)]
    public interface IBeamCurrentMeasured
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForMeasuredValue();
    }
}
