/*
 * Declares a COM interface whose methods each report one change: a feature status, a presence
 * flag, a progress message id, a slot value, or the outcome of an asynchronous action. Each of its
 * methods has a delegate in this namespace named ISampleManagerEvents2_ followed by the method
 * name, with the same parameter list. A managed handler can therefore take each callback's
 * arguments unchanged.
 */
namespace DaldeFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An implementation must keep this exact member order, since the caller reaches each method by
    /// vtable slot.
    /// </summary>
    [ComImport, Guid("B5DC94AD-7776-4D56-A457-BB4DB7492588"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleManagerEvents2
    {
        /// <summary>
        /// State and isAvailable arrive together, so a handler gets the feature status and its
        /// availability from one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDockCassetteStateChanged([In, ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] enAutoloaderFeatureStatus State, [In] bool isAvailable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnUndockCassetteStateChanged([In, ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] enAutoloaderFeatureStatus State, [In] bool isAvailable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCassetteInDockerChanged([In] bool isPresent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnProgressDetailsChanged([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails messageId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnProgressChanged([In, ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails messageId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAutoloaderStateChanged([In, ComAliasName("DaldeFen.enAutoloaderState")] enAutoloaderState State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LeaveCartridgeOnStageChanged([In] bool isAvailable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void onLastCassetteLoadChanged([In] long timestamp);
        /// <summary>
        /// result is marshaled as an HRESULT, where a negative value means failure, for the action
        /// given by the enSampleManagerActions argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void onAsyActionFinished([In, ComAliasName("DaldeFen.enSampleManagerActions")] enSampleManagerActions __MIDL__ISampleManagerEvents20000, [In, MarshalAs(UnmanagedType.Error)] int result);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CassetteSlotMapChanged();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StageCartridgeOriginChanged([In, ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slotinfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StageOccupationChanged([In, ComAliasName("DaldeFen.enCassetteSlotState")] enCassetteSlotState State);
    }
}
