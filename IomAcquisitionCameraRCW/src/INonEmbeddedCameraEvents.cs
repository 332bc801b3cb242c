/*
 * Declares the callback interface through which a camera reports a NonEmbeddedCameraState change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    [Guid("BE2556DD-1D71-4C6F-A5C6-58D910D2DE20")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INonEmbeddedCameraEvents
    {
        /// <summary>
        /// PreserveSig keeps the void signature as declared, so no HRESULT is translated into an
        /// exception here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnStateChanged([In][ComAliasName("IomAcquisitionCameraRCW.NonEmbeddedCameraState")] NonEmbeddedCameraState State);
    }
}
