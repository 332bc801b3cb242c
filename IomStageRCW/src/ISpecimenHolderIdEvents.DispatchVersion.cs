/*
 * Declares a managed, COM-visible IDispatch event interface. Its single callback, dispatch id 1,
 * reports whether a holder id is available, with the bool marshaled as VARIANT_BOOL.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace IomStageRCW
{
    [Guid("4CC01A99-96C2-4f56-B5AA-5538D314ED24")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden| TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface ISpecimenHolderIdEvents
    {
        [DispId(1)]
        void HolderIdAvailabilityChanged(
            [In, MarshalAs(UnmanagedType.VariantBool)] bool isIdAvailable);
   }
}
