/*
 * Declares the managed wrapper for the third Gardatra direct detection camera COM class. Its
 * members match the version 2 wrapper, except that the camera-specific context factory returns
 * IGardatraDirectDetectionCameraContext3. The runtime activates it by CLSID, forwards every extern
 * call to the native object, turns failure HRESULTs into exceptions, and connects event handlers
 * to the ICameraDetector2Events source interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW {

[ComImport, ClassInterface(ClassInterfaceType.None), Guid("07713B04-3F75-455A-9B54-2D49BB4D513C"), ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
public partial class GardatraDirectDetectionCamera3Class : IGardatraDirectDetectionCamera3, GardatraDirectDetectionCamera3, ICameraDetector2Events_Event {
    /// <summary>
    /// The result crosses as VARIANT_BOOL, the COM default for bool, because no MarshalAs is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsRetractable();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
    public virtual extern DetectorInsertionState GetInsertionState();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Insert();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void BeginInsert();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WaitForInsert();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Retract();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void BeginRetract();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WaitForRetract();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WaitForSettling();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsAvailable();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsEnabled();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Enable();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Disable();
    /// <summary>
    /// As in the other Gardatra wrappers, exposure settings keep the base ICameraExposureSettings
    /// type here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraExposureSettings CreateExposureSettings();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
    public virtual extern CameraShutter GetShutter();
    /// <summary>
    /// The shutter argument is marked In, so nothing is copied back to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetShutter([In, ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
    /// <summary>
    /// The task and context come back as wrapped ICameraTask2 and ICameraContext2 pointers, and the
    /// version 2 task interfaces, such as ICameraAcquisitionAndPreviewTask2, take ICameraContext2
    /// rather than ICameraContext in SetContext.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraTask2 CreateTask();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraContext2 CreateContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
    /// <summary>
    /// Same method name as on the Camera2 wrapper, but typed IGardatraDirectDetectionCameraContext3.
    /// Code shared by both wrappers cannot rely on one return type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IGardatraDirectDetectionCameraContext3 CreateGardatraDirectDetectionCameraContext();
}
}
