/*
 * Declares a dispatch-only COM interface with one callback that receives a bool, dispatched as
 * DispId 1.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("33590A86-EEF2-4CF2-91E5-63435D602DE5"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IStringItemEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnControllableChanged([In] bool Controllable);
    }
}
