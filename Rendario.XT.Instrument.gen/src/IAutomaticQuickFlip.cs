namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Interface for automatic Quick-Flip - Contains functions that are callabale from scripts.
/// 
/// Only one IAutomaticQuickFlip interface is available on the system and it is created on-demand upon matching callback query from client. 
/// Clients should store their interface references in order to avoid re-creation of interfaces and 
/// thus preserve interface states even even if interface is released.
/// See <see cref="INotificationControl.CoCreateInstance(string)" /> and
/// Acquisition Controller object's <see cref="IAcqObjNotificationControl.AcqObjCoCreateInstance(string)" />.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("D3439697-296B-4CC6-A61C-9E3BC6B665F9")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(256)))]
public interface IAutomaticQuickFlip
{

    /// <summary>
    /// The interface is IUnknown-based with no dispatch ids, so callers bind by vtable slot.
    /// Reordering these two methods would swap which one a client actually calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    Position ConvertGridPositionToVertical([System.Runtime.InteropServices.InAttribute()] Position horizontalPosition);

    /// <summary>
    /// The inverse of the vertical conversion. Its slot sits directly after it, and that order has
    /// to stay fixed for early-bound callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    Position ConvertGridPositionToHorizontal([System.Runtime.InteropServices.InAttribute()] Position verticalPosition);
}
