/*
 * Moves a device among named positions and stops a move. It also reports the current position
 * name, the available and allowed name lists, and the device state. All calls use IUnknown-only
 * vtable binding in declaration order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x100), InterfaceType((short) 1), Guid("D36270E0-725C-11EE-B962-0242AC120002"), ComImport]
    public interface IMultiPositionRetractableDevice
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToNamedPosition([MarshalAs(UnmanagedType.BStr), In] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetActualPositionName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetAvailablePositions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetAllowedPositions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        Rendario.XT.Instrument.gen.MultiPositionRetractableDeviceState GetState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveStop();
        /// <summary>
        /// Results come back through two out parameters, a bool and a BSTR string, rather than a
        /// return value, so the caller supplies no initial values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPreMoveConditionForNamedPosition([MarshalAs(UnmanagedType.BStr), In] string Name, out bool isInInsertPosition, [MarshalAs(UnmanagedType.BStr)] out string preinsertText);
    }
}
