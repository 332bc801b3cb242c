/*
 * Declares the managed wrapper for the first Gardatra direct detection camera COM class, which is
 * activated by its CLSID and whose extern methods the runtime forwards to the native object. It
 * returns the original CameraTask and ICameraContext types, which the version 2 and 3 wrappers
 * replace with ICameraTask2 and ICameraContext2. It has no scan synchronized context factory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW {

[ComImport, Guid("CC53FFAE-F4D2-4C5C-82A4-36A40AB56EA1"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
public partial class GardatraDirectDetectionCameraClass : IGardatraDirectDetectionCamera, GardatraDirectDetectionCamera, ICameraDetector2Events_Event {
    /// <summary>
    /// As with every call here, a failure HRESULT is raised as a managed exception instead of being
    /// returned.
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
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraExposureSettings CreateExposureSettings();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
    public virtual extern CameraShutter GetShutter();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetShutter([In, ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
    /// <summary>
    /// These are the first-generation types: ICameraAcquisitionAndPreviewTask.SetContext accepts
    /// this ICameraContext, not ICameraContext2.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern CameraTask CreateTask();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraContext CreateContext();
    /// <summary>
    /// Returns the first context interface, IGardatraDirectDetectionCameraContext, under the same
    /// method name the later wrappers use for their 2 and 3 context types.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IGardatraDirectDetectionCameraContext CreateGardatraDirectDetectionCameraContext();
}
}
