/*
 * Declares a third native camera interface. It has the same member order and signatures as the
 * second, except that its specific context factory returns IGardatraDirectDetectionCameraContext3.
 * Because it has a separate Guid, a wrapper is cast to it through its own QueryInterface, and an
 * object may support this interface without the others or the other way round. As with the others,
 * calls bind by vtable slot and failures arrive as exceptions from the HRESULT.
 */
namespace IomAcquisitionCameraRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), Guid("F19414A9-39B4-4097-B833-A0B13EB16FF7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGardatraDirectDetectionCamera3 : ICameraDetector3 {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsRetractable();
        /// <summary>
        /// The enum alias ties the return value to the core library's insertion-state type, but
        /// marshaling still passes a plain integer.
        /// </summary>
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginInsert();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForInsert();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Retract();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginRetract();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForRetract();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForSettling();
        /// <summary>
        /// IsAvailable and IsEnabled both return VARIANT_BOOL converted to bool, so they follow the
        /// same 0/-1 convention as IsRetractable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        CameraShutter GetShutter();
        /// <summary>
        /// SetShutter takes the enum by value. An integer that names no CameraShutter member still
        /// passes through unchanged, because the marshaler does not check enum values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetShutter([ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In] CameraShutter shutter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraTask2 CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 CreateContext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        /// <summary>
        /// Only the return type separates this interface from the second. The slot position is the
        /// same, so the Guid used for the cast decides which context type the caller receives.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IGardatraDirectDetectionCameraContext3 CreateGardatraDirectDetectionCameraContext();
    }
}
