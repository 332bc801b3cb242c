/*
 * Declares a runtime-callable wrapper for a COM camera class. Every member is an extern that the
 * interop layer forwards to the COM object, so all behaviour and state live there. Alongside the
 * insertion, enabling, shutter and task and context calls shared with the Falcon wrappers, it adds
 * HDR and auto-exposure settings, gain and filter-factor ranges, and reference-image methods that
 * take a mode and a preset number. Events arrive through ICameraDetector2Events, the only source
 * interface named in the double-null-terminated ComSourceInterfaces string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [Guid("D72CAE9F-E6F4-43C6-9909-1D1509A5CDA5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
    public partial class Flucam2Class : IFlucam2, Flucam2, ICameraDetector2Events_Event, IFlucamReferenceImageCalibration
    {
        /// <summary>
        /// Each extern here is implemented by the runtime through COM interop, and an error HRESULT
        /// from the COM object is raised as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsRetractable();
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert, Retract and their Begin and WaitFor forms are separate COM calls; any blocking
        /// between a Begin call and its WaitFor call is handled by the COM object.
        /// </summary>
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
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CameraShutter GetShutter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShutter([In] [ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
        /// <summary>
        /// The returned COM pointer is wrapped as ICameraTask2, the same versioned task type that
        /// FalconEC2Class returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraTask2 CreateTask();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraContext2 CreateContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFlucamContext2 CreateFlucamContext();
        /// <summary>
        /// The HDR settings come back as a wrapped COM interface, separate from the plain settings
        /// that CreateExposureSettings returns.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraHDRExposureSettings CreateHDRExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFlucamAutoExposureSettings CreateAutoExposureSettings();
        /// <summary>
        /// The gain bounds come back as a RangeFloat object marshaled as an interface, so they are
        /// read from that object and never computed on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Common.gen.RangeFloat GetGainRange();
        /// <summary>
        /// The filter-factor bounds are integral, so a RangeInt object is returned rather than a
        /// RangeFloat.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Common.gen.RangeInt GetFilterFactorRange();
        /// <summary>
        /// Mode and preset go by value to the COM object with no managed range check on preset; any
        /// validation is the COM side's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFlucamReferenceImageContext CreateReferenceImageContext([In] [ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset);
        /// <summary>
        /// Takes the same mode and preset pair as CreateReferenceImageContext, plus the image,
        /// which is passed to the COM object as an IRawImage interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetReferenceImage([In] [ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage img);
    }
}
