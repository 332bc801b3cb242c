/*
 * Dispatch-only event interface with two callbacks. One passes an item name as a BSTR and its
 * value as a VARIANT, so the value can be any automation type; the other carries no data.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0F627953-2891-4994-AE20-37F174B14B02"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IUserDataEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnUserDataChanged([In, MarshalAs(UnmanagedType.BStr)] string Item, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnUserDataInvalid();
    }
}
