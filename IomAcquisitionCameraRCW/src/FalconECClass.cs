/*
 * Declares the wrapper class that new FalconEC() creates. Each member is an extern forwarded by
 * the interop layer to the COM object, so this class stores nothing itself. Insertion, enabling,
 * shutter and exposure calls go straight to the detector, and the factory methods hand back tasks
 * and contexts as COM interface wrappers. Detector events are raised through
 * ICameraDetector2Events, which the class attributes list as its only source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    /// <summary>
    /// The Guid is the class ID; the FalconEC interface, which names this class as its coclass,
    /// carries the IID of its default interface IFalconEC.
    /// </summary>
    [ComImport]
    [Guid("5F2C54CB-BF5F-4944-9EFC-A4C09E3393C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
    public partial class FalconECClass : IFalconEC, FalconEC, ICameraDetector2Events_Event
    {
        /// <summary>
        /// Externs marked InternalCall get their implementation from the runtime's COM interop, and
        /// an error HRESULT from the COM side becomes a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsRetractable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        public virtual extern DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert and Retract sit beside Begin and WaitFor variants; each is its own COM call, and
        /// the COM object decides what blocks and when.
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
        /// The exposure settings object comes back as an interface pointer wrapped for managed use,
        /// not as a copied structure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraExposureSettings CreateExposureSettings();
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CameraShutter GetShutter();
        /// <summary>
        /// The shutter enum is passed in only, by value, under its type-library alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShutter([In] [ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
        /// <summary>
        /// CreateTask returns CameraTask, not the ICameraTask2 returned by FalconEC2Class, so code
        /// written against one wrapper's task type does not take the other's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CameraTask CreateTask();
        /// <summary>
        /// The context factories on this class return the unversioned interfaces ICameraContext,
        /// IFalconContext and IFalconPreviewContext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraContext CreateContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFalconContext CreateFalconContext();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IFalconPreviewContext CreateFalconPreviewContext();
        /// <summary>
        /// This returns CameraAcquisitionAndPreviewTask rather than the
        /// ICameraAcquisitionAndPreviewTask2 of FalconEC2Class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CameraAcquisitionAndPreviewTask CreateAcquisitionAndPreviewTask();
        /// <summary>
        /// CreateFalconECContext yields IFalconECContext, the unversioned counterpart of
        /// IFalconECContext2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFalconECContext CreateFalconECContext();
    }
}
