/*
 * Declares the managed wrapper for a COM camera class that the runtime activates by the CLSID in
 * its Guid attribute. None of its methods has a managed body: each extern call is forwarded to the
 * native object through the interfaces the class lists, and the attributes on each declaration
 * decide how arguments and results are marshaled. Besides the detector, insertion, enable and
 * shutter members it shares with the Gardatra wrappers, it adds reference image calibration, gain
 * and filter factor ranges, and an auto exposure settings factory. Handlers attached through
 * ICameraDetector2Events_Event are connected to the native ICameraDetector2Events source
 * interface. No method uses PreserveSig, so a failing HRESULT from any call is raised as a managed
 * exception instead of being returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;
using Rendario.Common.gen;
using Rendario.Imaging.gen;

namespace IomAcquisitionCameraRCW {

[ComImport, ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0"), Guid("D4CD07E3-78E5-47A6-BC54-529CC726B1DB"), ClassInterface(ClassInterfaceType.None)]
public partial class FlucamClass : IFlucam, Flucam, ICameraDetector2Events_Event, IFlucamReferenceImageCalibration {
    /// <summary>
    /// InternalCall with extern means no managed code runs here, and because no MarshalAs is given,
    /// the bool result crosses as VARIANT_BOOL, the COM default for bool.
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
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern CameraTask CreateTask();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraContext CreateContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IFlucamContext CreateFlucamContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICameraHDRExposureSettings CreateHDRExposureSettings();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IFlucamAutoExposureSettings CreateAutoExposureSettings();
    /// <summary>
    /// RangeFloat is marshaled as an interface pointer, so the range arrives as a COM object rather
    /// than as a copied value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RangeFloat GetGainRange();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RangeInt GetFilterFactorRange();
    /// <summary>
    /// mode and preset are passed in by value, and the runtime wraps the interface pointer that the
    /// native call hands back as an IFlucamReferenceImageContext.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IFlucamReferenceImageContext CreateReferenceImageContext([In, ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset);
    /// <summary>
    /// img travels as an interface pointer, so the native side reads the image through the caller's
    /// own IRawImage object; apart from a possible failure exception, nothing comes back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetReferenceImage([In, ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset, [In, MarshalAs(UnmanagedType.Interface)] IRawImage img);
}
}
