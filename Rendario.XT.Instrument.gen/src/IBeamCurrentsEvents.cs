/*
 * Dispatch-only event interface whose single OnListChanged notification carries no detail of the
 * change. The delegate has the same empty signature.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("58B97837-C374-4C6C-9F0B-0FA5424BF046")]
    [InterfaceType(2)]
    [TypeLibType(4096)]
    public interface IBeamCurrentsEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnListChanged();
    }
    [ComVisible(false)]
    public delegate void IBeamCurrentsEvents_OnListChangedEventHandler();
}
