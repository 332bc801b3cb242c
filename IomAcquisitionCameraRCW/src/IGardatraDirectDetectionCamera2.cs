/*
 * Declares a later native camera interface with its own Guid, derived from ICameraDetector3 and
 * bound by vtable position like the earlier one. Its task and context factories return newer
 * interface types, and it adds a factory that returns IScanSynchronizedCameraContext. A wrapper
 * whose object supports only the earlier interface fails the cast to this one, so callers that
 * need the newer factories have to test for it first.
 */
namespace IomAcquisitionCameraRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FDF086F5-00AB-41E0-9288-B48E444E4FAF"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGardatraDirectDetectionCamera2 : ICameraDetector3 {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the native call is thrown as an exception,
        /// and the declared return value is the method's retval output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsRetractable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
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
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disable();
        /// <summary>
        /// The exposure settings come back as an interface pointer wrapped for managed use. Setting
        /// it on a context later passes the same native object back across.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        CameraShutter GetShutter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetShutter([ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In] CameraShutter shutter);
        /// <summary>
        /// Unlike the earlier interface, this slot returns ICameraTask2. A caller that switches
        /// between the two interfaces gets different task types from methods with the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraTask2 CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 CreateContext();
        /// <summary>
        /// This factory has no counterpart in the earlier interface. Its slot lies between
        /// CreateContext and the specific context factory, so the native vtable must place it there
        /// as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        /// <summary>
        /// This returns the second-generation context interface, so callers get the newer context
        /// members without casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGardatraDirectDetectionCameraContext2 CreateGardatraDirectDetectionCameraContext();
    }
}
