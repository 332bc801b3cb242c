/*
 * Declares the managed wrapper for the second Gardatra direct detection camera COM class, which is
 * activated by its CLSID and whose extern methods the runtime forwards to the native object. It
 * keeps the detector, insertion, enable and shutter members of the first wrapper, returns the
 * version 2 task and context interfaces, and adds a scan synchronized context factory. Handlers
 * attached through ICameraDetector2Events_Event are wired to the native ICameraDetector2Events
 * outgoing interface. ComSourceInterfaces names that interface as a list ended by two null
 * characters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW {

[ComImport, ClassInterface(ClassInterfaceType.None), Guid("2F7A31F9-DC44-4142-90EA-00EB9F33962A"), ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
public partial class GardatraDirectDetectionCamera2Class : IGardatraDirectDetectionCamera2, GardatraDirectDetectionCamera2, ICameraDetector2Events_Event {
    /// <summary>
    /// With no PreserveSig, a failure HRESULT from this call or any other here is thrown as a
    /// managed exception.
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
    /// All three Gardatra wrappers type the exposure settings as the base ICameraExposureSettings,
    /// unlike their task and context results.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraExposureSettings CreateExposureSettings();
    /// <summary>
    /// ComAliasName only records the type library name of the enum, and the CameraShutter value
    /// crosses as its underlying integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
    public virtual extern CameraShutter GetShutter();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetShutter([In, ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
    /// <summary>
    /// Task and context come back as ICameraTask2 and ICameraContext2, not the CameraTask and
    /// ICameraContext of GardatraDirectDetectionCameraClass.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraTask2 CreateTask();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraContext2 CreateContext();
    /// <summary>
    /// Of the Gardatra wrappers, only the version 2 and 3 ones declare this factory, so the first
    /// wrapper offers no scan synchronized context.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
    /// <summary>
    /// Typed IGardatraDirectDetectionCameraContext2, while the Camera3 wrapper returns the ...3
    /// interface for the same method name.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IGardatraDirectDetectionCameraContext2 CreateGardatraDirectDetectionCameraContext();
}
}
