/*
 * Declares a native camera interface that managed code calls through a runtime callable wrapper.
 * It covers insertion and retraction, availability and enable switches, shutter access, and
 * factories for exposure settings, tasks and contexts. The interface is IUnknown-based, so each
 * call is bound by its position in the vtable, and the member order here must match the native
 * interface exactly. Casting a COM object to this type queries for the interface's Guid and throws
 * InvalidCastException when the object does not support it.
 */
namespace IomAcquisitionCameraRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2A1CB2A4-3948-4BCA-A8C0-E4CAAC0F4E06"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface IGardatraDirectDetectionCamera : ICameraDetector2 {
        /// <summary>
        /// A bool return with no MarshalAs uses the COM default of VARIANT_BOOL, so the native 0
        /// reads as false and -1 reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsRetractable();
        /// <summary>
        /// ComAliasName only records the type library's name for the enum. The value itself crosses
        /// as its underlying integer.
        /// </summary>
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
        /// The returned interface pointer is wrapped in a runtime callable wrapper, and the native
        /// object stays alive while that wrapper holds its reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        CameraShutter GetShutter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetShutter([ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In] CameraShutter shutter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CameraTask CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext CreateContext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGardatraDirectDetectionCameraContext CreateGardatraDirectDetectionCameraContext();
    
        /// <summary>
        /// These two properties are declared last, so their getters take the slots after the
        /// context factory. Any member added above them would shift those slots.
        /// </summary>
        int[] SupportedSuperResolutionFactors { get; }
        ImageFileFormat[] SupportedFileFormats { get; }
    }
}
