/*
 * Declares the IUnknown-based event interface implemented by the compucentricity sink helper. Its
 * one callback, ActivationChanged, passes the new activation state, and its vtable order must
 * match the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [Guid("B680F9E9-77D0-429D-873C-A691F3749E40")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface ICompucentricityEvents
    {
        /// <summary>
        /// Occurs whenever the activation state changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ActivationChanged([In] bool isActivated);
    }
}
