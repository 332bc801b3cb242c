/*
 * Declares a COM interface with two argument-less calls, Activate and Deactivate, dispatched
 * through IUnknown vtable slots in declaration order; a failing HRESULT from either is raised as
 * an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    [Guid("8C0ABE04-B673-4AD4-B9FA-95BB360D2C34")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INonEmbeddedCamera
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Activate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Deactivate();
    }
}
