/*
 * Declares the dispatch-only callback interface for a float available-values source, with one
 * delegate type per callback whose signature matches it. Calls arrive by DispId 201 and 202, so
 * those numbers must stay unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("5A227A12-3844-4D19-9436-55C18FC95D11")]
    [InterfaceType(2)]
    [TypeLibType(4096)]
    public interface IAvailableValuesFloatEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void OnIsValidChanged([In] bool IsValid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        void OnAllowedValuesChanged();
    }
    [ComVisible(false)]
    public delegate void IAvailableValuesFloatEvents_OnAllowedValuesChangedEventHandler();
    [ComVisible(false)]
    public delegate void IAvailableValuesFloatEvents_OnIsValidChangedEventHandler([In] bool IsValid);
}
