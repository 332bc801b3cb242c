/*
 * Integer-only counterpart of the boolean parameter events. It uses the same DispIds 1 and 10, but
 * each event delivers an event ID and a data word instead of the typed value or access type.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("FAD5F83F-0BFE-4377-86D6-F0809D7DDA43"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface IParameterBooleanFCLEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnValueChanged(int nEventID, int nData);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged(int nEventID, int nData);
    }
}
