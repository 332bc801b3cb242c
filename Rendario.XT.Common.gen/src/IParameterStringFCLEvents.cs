/*
 * Declares a dispatch-only COM interface with two callbacks that each take a pair of integers.
 * They use DispIds 1 and 10, the same numbers as the matching members of
 * IParameterIntegerFCLEvents.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("E7B4F770-53C3-47CB-A459-3F05D4B435B9"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IParameterStringFCLEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged(int nEventID, int nData);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged(int nEventID, int nData);
    }
}
