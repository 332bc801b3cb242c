/*
 * Declares a COM interface under its own IID with the same methods, in the same order, as the
 * method part of ISampleManager2, but none of its properties. ISampleManager2 puts two property
 * getters ahead of StartInitialize, so the same method sits at a different vtable slot in each
 * interface. The two are therefore not interchangeable, and each has to be obtained through its
 * own IID.
 */
namespace DaldeFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members map to vtable slots in declaration order, so the order here is part of the binary
    /// contract with the native object.
    /// </summary>
    [ComImport, Guid("31277E7F-DFBC-4AA6-A9A6-DA91F4BBA974"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleManager3
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from these calls becomes a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartInitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForInitialize([In] int secondsTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartLoadCartridge([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForLoadCartridge([In] int secondsTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartUnloadCartridge();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForUnloadCartridge([In] int secondsTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartCassetteInventory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForCassetteInventory([In] int secondsTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartDockCassette();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForDockCassette([In] int secondsTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartUndockCassette();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForUndockCassette([In] int secondsTimeout);
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enCassetteSlotState GetSlotState([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
        /// <summary>
        /// Returns the retval bool and fills pState through the out parameter in a single native
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        /// <summary>
        /// The BSTR result is converted to a managed string and released by the marshaler.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetProgressString([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        /// <summary>
        /// Getter of a slot-indexed property, declared as a SpecialName get_ method because C# has
        /// no syntax for named indexed properties.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        string get_CassetteSlotDescription([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
    }
}
