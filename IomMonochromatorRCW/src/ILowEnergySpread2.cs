/*
 * Declares a second COM interface on the same kind of native object. It adds a read-only state
 * property and an availability query to the four parameterless calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("D31ABFD2-A926-4206-BBB7-D3E1E0C3C584")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ILowEnergySpread2
    {
        /// <summary>
        /// The getter takes the first vtable slot, so this interface's layout differs from
        /// ILowEnergySpread and its member order must match the native one.
        /// </summary>
        [DispId(1610678272)]
        enLowEnergySpreadState State
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StartActivating();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForActivated();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StartDeactivating();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForDeactivated();

        /// <summary>
        /// Returns the native answer as a managed bool. A failing HRESULT is thrown as an exception
        /// rather than returned as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsAvailable();
    }
}
