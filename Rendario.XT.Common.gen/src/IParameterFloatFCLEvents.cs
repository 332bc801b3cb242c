/*
 * Integer-only form of the float parameter events. It keeps DispIds 1, 2 and 10 from the typed
 * interface, but every event sends an event ID and a data word, so the actual double value or
 * limits are not part of the call.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("ACF84E28-BD15-4B65-90FE-8722094E235A"), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IParameterFloatFCLEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnValueChanged(int nEventID, int nData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnLimitsChanged(int nEventID, int nData);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged(int nEventID, int nData);
    }
}
