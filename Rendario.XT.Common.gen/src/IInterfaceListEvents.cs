/*
 * IDispatch events raised by the interface list. OnListChanged carries no data, so handlers must
 * read the list again. OnControllableChanged reports the new Controllable flag.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0D14E1D1-CD62-4D57-8618-D1419C81097D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IInterfaceListEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnListChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnControllableChanged([In] bool Controllable);
    }

    /// <summary>
    /// Each delegate gives managed subscribers a typed handler for one event and is hidden from COM
    /// exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void IInterfaceListEvents_OnControllableChangedEventHandler([In] bool Controllable);

    [ComVisible(false)]
    public delegate void IInterfaceListEvents_OnListChangedEventHandler();
}
