/*
 * Integer-only form of the float-pair parameter events. It keeps DispIds 1, 2 and 10, but each
 * event passes just an event ID and a data word, so neither component value nor any limit travels
 * with the call.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E691BE85-F4E5-49FA-AB1E-45C2D7DCD344"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IParameterFloatPairFCLEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnValueChanged(int nEventID, int nData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnLimitsChanged(int nEventID, int nData);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged(int nEventID, int nData);
    }
}
