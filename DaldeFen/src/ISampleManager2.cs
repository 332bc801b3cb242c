/*
 * Declares the managed side of a COM interface, identified by the IID in its Guid attribute and
 * called through an IUnknown vtable rather than IDispatch. Work is exposed as Start methods, each
 * paired with a WaitFor method that takes a timeout in seconds. Alongside these are queries that
 * take a slot value and read-only properties for overall state. Every call goes through the
 * runtime's COM interop layer to the native object that implements the interface.
 */
namespace DaldeFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Since the interface is IUnknown-based, each member, properties included, takes a vtable slot
    /// in declaration order. Reordering, inserting or removing a member shifts the later slots, so
    /// calls reach the wrong native entry.
    /// </summary>
    [ComImport, Guid("64ADD335-CB51-423E-A8AC-BCD6160FEC90"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleManager2
    {
        // Whether a cartridge can be loaded from each slot, and each slot's description, by slot.
        System.Collections.Generic.IReadOnlyDictionary<enAutoloaderSlotInfo, bool> IsLoadCartridgeAvailable { get; }
        System.Collections.Generic.IReadOnlyDictionary<enAutoloaderSlotInfo, string> CassetteSlotDescription { get; }

        /// <summary>
        /// PreserveSig is not applied, so a failing HRESULT from this or any other member here is
        /// thrown as a managed exception instead of being returned.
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
        /// <summary>
        /// ComAliasName only records the type-library name of the enum; the value itself crosses as
        /// its underlying integer.
        /// </summary>
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enCassetteSlotState GetSlotState([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
        /// <summary>
        /// The bool result is the native method's last, retval parameter and pState is written
        /// through the out pointer, so one call yields both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaler.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetProgressString([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        /// <summary>
        /// SpecialName marks this as the getter of a property indexed by slot, a form C# can only
        /// write as an explicit get_ method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        string get_CassetteSlotDescription([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
    
        int NumberOfCassetteSlots { get; }
        bool IsCasseteInDocker { get; }
        enAutoloaderSlotInfo StageCartridgeOriginSlot { get; }
        enAutoloaderState AutoloaderState { get; }
        bool IsInitializeAvailable { get; }
    }
}
