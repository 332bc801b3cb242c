/*
 * Declares a runtime-callable wrapper for a COM camera class whose members are all externs
 * forwarded by the interop layer to the COM object, so that object holds the state. It offers the
 * same detector, shutter, exposure, range and reference-image calls as Flucam2Class but implements
 * Flucam3 and IFlucamReferenceImageCalibration2. It adds the SupportedAcquisitionModes property
 * and GetPresetsCount. Events come through ICameraDetector2Events, the only source interface in
 * the double-null-terminated ComSourceInterfaces string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [Guid("6A0CB147-6EDD-4C2D-98AD-07AB9A760005")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
    public partial class Flucam3Class : IFlucam2, Flucam3, ICameraDetector2Events_Event, IFlucamReferenceImageCalibration2
    {
        /// <summary>
        /// This explicit implementation is reachable only through a reference typed as
        /// ICameraDetector3; its getter is supplied by the runtime like the methods, and callers
        /// receive a list they cannot modify.
        /// </summary>
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// InternalCall externs have no managed body: COM interop supplies it, and an error HRESULT
        /// from the COM object is thrown as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsRetractable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        public virtual extern DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert and Retract and their Begin and WaitFor variants are distinct COM calls; how long
        /// each one blocks is decided inside the COM object.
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
        /// <summary>
        /// Exposure settings are returned as an interface wrapper around the COM object, not as a
        /// value copied into managed memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        public virtual extern CameraShutter GetShutter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShutter([In] [ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
        /// <summary>
        /// Task and context factories return the same versioned interfaces as Flucam2Class, so code
        /// written against those types works with either wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraTask2 CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraContext2 CreateContext();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFlucamContext2 CreateFlucamContext();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraHDRExposureSettings CreateHDRExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFlucamAutoExposureSettings CreateAutoExposureSettings();
        /// <summary>
        /// Gain and filter-factor limits are read from the returned range objects, marshaled as COM
        /// interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Common.gen.RangeFloat GetGainRange();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Rendario.Common.gen.RangeInt GetFilterFactorRange();
        /// <summary>
        /// The preset argument is a plain int passed straight to the COM object; this wrapper does
        /// not check it against GetPresetsCount.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IFlucamReferenceImageContext CreateReferenceImageContext([In] [ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset);
        /// <summary>
        /// Uses the same mode and preset pair as CreateReferenceImageContext, and the image crosses
        /// to the COM object as an IRawImage interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetReferenceImage([In] [ComAliasName("IomAcquisitionCameraRCW.CameraReferenceImageMode")] CameraReferenceImageMode mode, [In] int preset, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage img);
        /// <summary>
        /// Returns the preset count straight from the COM object; neither reference-image method
        /// compares its preset argument against it on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPresetsCount();
    }
}
