/*
 * Declares a dispatch-only COM interface with three callbacks, each taking two integers. Because
 * the interface is dispatch-only, callers reach each member by its DispId rather than by its
 * position. Changing a DispId therefore breaks callers that still use the old number.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("7495996A-6EF8-4B49-86A6-58BEB6E24405"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IParameterIntegerFCLEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged(int nEventID, int nData);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLimitsChanged(int nEventID, int nData);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged(int nEventID, int nData);
    }
}
