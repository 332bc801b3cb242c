/*
 * Declares a runtime-callable wrapper for a COM camera class. Creating an instance activates the
 * COM class with the class ID above, and that object holds all the detector state. Every member is
 * an extern with no managed body; the interop layer forwards each call through the COM interface
 * it implements. Callers query and change insertion, availability, enabled state and shutter, and
 * obtain exposure settings, tasks and contexts as interface wrappers. Events come through
 * ICameraDetector2Events, the single name in the double-null-terminated ComSourceInterfaces
 * string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [Guid("42A256D9-B0F2-4163-806F-A1C20980A5E9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
    public partial class FalconEC2Class : IFalconEC2, FalconEC2, ICameraDetector2Events_Event
    {
        /// <summary>
        /// InternalCall tells the runtime to supply the body through COM interop, so a failing
        /// HRESULT from the COM method is thrown as an exception instead of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsRetractable();
        /// <summary>
        /// ComAliasName only records the enum's type-library name; the value arrives as a managed
        /// DetectorInsertionState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        public virtual extern DetectorInsertionState GetInsertionState();
        /// <summary>
        /// Insert, Retract and their Begin and WaitFor counterparts are each a separate COM call,
        /// and any waiting or completion tracking between them takes place inside the COM object.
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
        /// The returned COM interface pointer is wrapped in a runtime-callable wrapper of the
        /// declared interface type, which holds a reference on the COM object until it is released
        /// or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraExposureSettings CreateExposureSettings();
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CameraShutter GetShutter();
        /// <summary>
        /// [In] marshals the shutter value one way only, from the caller to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShutter([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
        /// <summary>
        /// The task and context factories here return the versioned interfaces such as ICameraTask2
        /// and ICameraContext2, where FalconECClass returns CameraTask, ICameraContext and the
        /// unversioned Falcon interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraTask2 CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraContext2 CreateContext();
        /// <summary>
        /// FalconECClass has no counterpart to this factory.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFalconContext2 CreateFalconContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFalconPreviewContext2 CreateFalconPreviewContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICameraAcquisitionAndPreviewTask2 CreateAcquisitionAndPreviewTask();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IFalconECContext2 CreateFalconECContext();
    }
}
