/*
 * Declares a COM interface under its own IID that repeats every ISampleManager3 method in the same
 * order and appends GetStageOccupation at the end. The shared methods keep the same vtable
 * positions, so only the last slot differs from ISampleManager3. The native object has to be
 * queried for this IID before GetStageOccupation can be called.
 */
namespace DaldeFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declaration order fixes each member's vtable slot, so a new member can only go after
    /// GetStageOccupation without moving the existing slots.
    /// </summary>
    [ComImport, Guid("C9311C5E-EAB2-451F-8656-1E78D8D59427"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleManager3_1
    {
        /// <summary>
        /// A failing HRESULT from any member is raised as a managed exception, since PreserveSig is
        /// not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartInitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForInitialize([In] int secondsTimeout);
        /// <summary>
        /// slot crosses as the enum's underlying integer; ComAliasName only records its
        /// type-library name.
        /// </summary>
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
        /// The bool is the native retval and pState the out pointer, both filled by one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        /// <summary>
        /// The marshaler turns the BSTR into a managed string and frees it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetProgressString([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        /// <summary>
        /// SpecialName get_ method standing in for a property indexed by slot, which C# cannot
        /// declare by name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        string get_CassetteSlotDescription([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
        /// <summary>
        /// Takes the final vtable slot and has no parameter, unlike GetSlotState, which is asked
        /// about one slot at a time.
        /// </summary>
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enCassetteSlotState GetStageOccupation();
    }
}
