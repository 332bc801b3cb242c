/*
 * Declares the dispatch-only callback through which the COM side reports that the system lookup
 * table was switched on or off. Because it is IDispatch-based, the event is matched by DispId and
 * not by vtable slot.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// An interface to allow the lookup table to emmit events
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("91E7C7B8-DC21-48F6-B7BD-36792E1014EE")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IAutoLUTEvents
{

    /// <summary>
    /// Receives the new state as a bool, whereas IAutoLUT.SystemLutEnabled exposes it as an int.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnSystemLutEnableChanged([System.Runtime.InteropServices.InAttribute()] bool IsEnabled);
}
