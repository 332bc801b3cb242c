/*
 * Declares a native COM interface of four parameterless methods; the runtime forwards each call to
 * the object's vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("572B37E8-BE6E-42FD-9609-261C7F85E7CF")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ILowEnergySpread
    {
        /// <summary>
        /// Declaration order sets the vtable slot each call uses, so members must not be reordered.
        /// A failing HRESULT surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StartActivating();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForActivated();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StartDeactivating();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForDeactivated();
    }
}
