/*
 * Declares managed wrappers for COM camera objects: enums for recording state, shutter mode,
 * reference image mode and temperature control, and ComImport classes for a recording task, a
 * camera task, Ceta, Ceta3, Falcon and Falcon2 detectors and a CMOS protector. No method has a
 * managed body; each is extern with InternalCall, so the runtime forwards the call to the COM
 * object whose CLSID is the class Guid, and a failing HRESULT surfaces as an exception. A detector
 * object acts as the factory: it hands out exposure, frame-time and view settings, contexts and
 * tasks, and a task receives its context only through SetContext. Events reach .NET handlers
 * through the _Event interfaces listed, null-separated and double-null terminated, in each
 * ComSourceInterfaces attribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IomAcquisitionCameraRCW
{
	/// <summary>
	/// <para> Indicates the state of the camera recording task. </para>
	/// </summary>
	public enum CameraRecordingTaskState
	{
		///<summary>
		///<para> The task is idle. </para>
		///</summary>
		CameraRecordingTaskState_Idle = 0,
		///<summary>
		///<para>The task is in pre-recording.</para>
		///<para> This means the camera task's pre-grab has completed and that the task is waiting to start recording.</para>
		///</summary>
		CameraRecordingTaskState_PreRecording = 0x1,
		///<summary>
		///<para>The task is currently recording.</para>
		///</summary>
		CameraRecordingTaskState_Recording = 0x2,
	}


	/// <summary>
	/// <para>Indicate which stage of the acquisition should open the shutter </para>
	/// <para> and close the shutter without user input. This is useful for</para>
	/// <para> reducing unnecessary beam spot, which may cause sample damage.</para>
	/// </summary>
	public enum CameraShutter
	{
		///<summary>
		///<para>The microscope shutter will be open and closed by the user</para>
		///</summary>
		CameraShutter_None = 0,
		///<summary>
		///<para>The microscope shutter will be open before the acquisition and closed after</para>
		///<para>acquisition has been completed</para>
		///</summary>
		CameraShutter_PreSpecimen = 0x1,
		///<summary>
		///<para>The microscope shutter will be opened after the exposure and closed as soon as</para>
		///<para>the exposure has been finished</para>
		///</summary>
		CameraShutter_PostSpecimen = 0x2,
		///<summary>
		///<para>The microscope opens and closes the shutter during every single exposure.</para>
		///</summary>
		CameraShutter_PreAndPostSpecimen = 0x3,
		/// <summary>
		/// These four values continue the numbering after 3 but are single codes, not bit
		/// combinations: 5 &amp; 0x1 is 1, so a mask test would wrongly read FastIfAvailable as
		/// including PreSpecimen, while 3 really is 0x1 | 0x2. Compare these values with equality.
		/// The enum has no Flags attribute, and it crosses to COM as its plain integer through
		/// GetShutter and SetShutter.
		/// </summary>
		enCameraShutter_Fast = 4,
		enCameraShutter_FastIfAvailable = 5,
		enCameraShutter_Normal = 6,
		/// <summary>
		/// 7 is the highest named value, but C# enums are not range-checked, so an integer above it
		/// read back from GetShutter still casts to CameraShutter without error and must be handled
		/// by the caller.
		/// </summary>
		enCameraShutter_Slow = 7
	}


	/// <summary>
	/// <para>This mode tells the camera, what reference image to take</para>
	/// <para>This is mainly for camera's that support multiple gain settings</para>
	/// </summary>
	public enum CameraReferenceImageMode
	{
		///<summary>
		///<para>Default</para>
		///</summary>
		CameraReferenceImageMode_Dark = 0,
		///<summary>
		///<para>Valid for all detector's that do not support multiple gain settings.</para>
		///</summary>
		CameraReferenceImageMode_Gain = CameraReferenceImageMode_Dark + 0x1,
	}


	/// <summary>
	/// <para>Possible replies from GetTemperatureControlState</para>
	/// </summary>
	public enum CameraTemperatureControlState
	{
		///<summary>
		///<para>Either it wasn't possible to retrieve the temperature control state or IomAcquisitionServer doesn't know how to interprete it.</para>
		///</summary>
		CameraTemperatureControlState_Unknown = 0,
		///<summary>
		///<para>The temperature is not controlled and may vary drastically	based on the type and usage intensity of the camera itself</para>
		///</summary>
		CameraTemperatureControlState_Off = 0x1,
		///<summary>
		///<para>The camera is trying to reach the operating temperature</para>
		///</summary>
		CameraTemperatureControlState_Cooling = 0x2,
		///<summary>
		///<para>The operating temperature has been reached and will be controlled throughout the acquisition process</para>
		///</summary>
		CameraTemperatureControlState_AtOperatingTemperature = 0x3,
	}
	[Guid("E999EA87-2441-4DCA-9BD8-5AA757E311B2")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraRecordingTaskEvents\0\0")]
	[ComImport()]
	public partial class CameraRecordingTaskClass : ICameraRecordingTask, CameraRecordingTask, ICameraRecordingTaskEvents_Event
	{
		//
		// IMPLEMENTATION: ICameraRecordingTask
		//

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Record();

		/// <summary>
		/// Like every member of these classes, PreRecord runs inside the COM object. The wrapper
		/// keeps no state, so the task's CameraRecordingTaskState phase is known only on the COM
		/// side and through its events, never from a field here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PreRecord();

		/// <summary>
		/// EndRecording takes no arguments and returns nothing, so a failure reported by the COM
		/// object reaches the caller only as an exception, not as a return code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void EndRecording();

		/// <summary>
		/// The context is marshalled as a COM interface pointer (UnmanagedType.Interface), not by
		/// value. In this code, Ceta3Class.CreateRecordingContext is the method that returns an
		/// ICameraRecordingContext suitable for this parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetContext([System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface), In()]
			ICameraRecordingContext pIContext);

		/// <summary>
		/// GetContext and SetContext both use ICameraRecordingContext, so a context read from one
		/// recording task can be passed back to SetContext on this or another recording task
		/// without conversion.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraRecordingContext GetContext();
	}

	[Guid("B76E1951-1E55-499E-940F-E628EBB1174D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraTaskEvents\0IomAcquisitionCameraRCW.ICameraTaskEvents2\0\0")]
	[ComImport()]
	public partial class CameraTaskClass : ICameraTask, CameraTask, ICameraTaskEvents_Event, ICameraTaskEvents2_Event
	{
		//
		// IMPLEMENTATION: ICameraTask
		//

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsStartable();

		/// <summary>
		/// None of Start, Stop, Abort or Wait takes a context, so the only way this wrapper gives
		/// the task its settings is SetContext. Start, IsStartable and the rest are separate COM
		/// calls, and the wrapper does not call IsStartable itself before forwarding Start.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Start();

		/// <summary>
		/// Stop and Abort are distinct COM calls with no arguments. What each one does to frames
		/// already taken is decided by the COM object, not by this wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Stop();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		/// <summary>
		/// Wait returns only when the COM call returns and has no timeout parameter, so calling it
		/// on a UI thread holds that thread for the whole wait.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Wait();

		/// <summary>
		/// Typed as ICameraContext, the interface that CetaClass.CreateContext and
		/// FalconClass.CreateContext return, so their contexts fit this task directly. The Ceta3
		/// and Falcon2 detectors instead hand out ICameraContext2.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraContext GetContext();

		/// <summary>
		/// The parameter is marked In, so it is marshalled only toward the COM object and nothing
		/// is written back into the caller's reference.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetContext([System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface), In()]
			ICameraContext pIContext);
	}
	[Guid("59769924-17A7-4628-AC91-0770E51C322C")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
	[ComImport()]
	public partial class Ceta3Class : ICeta3, Ceta3, ICameraDetector2Events_Event
	{
		//
		// IMPLEMENTATION: ICeta3
		//

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		/// <summary>
		/// The return type is the enum from IomAcquisitionCoreRCW. ComAliasName records the type
		/// library name IomAcquisitionCoreLib.DetectorInsertionState, so tools can map the
		/// marshalled integer back to that enum. This is the only member that reports where the
		/// detector is after an insert or retract call.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		/// <summary>
		/// Insert, BeginInsert and WaitForInsert are three separate COM calls. Whether Insert
		/// blocks and whether BeginInsert returns before the move ends is decided by the COM
		/// object; the wrapper adds no waiting of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		/// <summary>
		/// Retract, BeginRetract and WaitForRetract parallel the insert calls. IsRetractable is a
		/// separate query that this wrapper does not consult before forwarding Retract, so any
		/// refusal for a fixed detector comes back from the COM side as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		/// <summary>
		/// Takes no timeout, so it returns only when the COM object finishes the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		/// <summary>
		/// IsAvailable, IsEnabled, Enable and Disable are forwarded one by one. The wrapper caches
		/// none of these flags, so each query goes to the COM object and reflects its current
		/// answer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		/// <summary>
		/// Each Create method here returns an interface pointer wrapped by the runtime. This class
		/// keeps no reference to what it returns, so holding and releasing the object is up to the
		/// caller.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraExposureSettings CreateExposureSettings();

		/// <summary>
		/// The shutter mode crosses as the integer of CameraShutter; see the note at
		/// enCameraShutter_Fast about codes 4 to 7 not being bit masks.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraShutter GetShutter();

		/// <summary>
		/// Any integer cast to CameraShutter is passed on unchanged. The wrapper does no range
		/// check, so rejecting an unsupported mode is left to the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetShutter([System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In()]
			CameraShutter shutter);

		/// <summary>
		/// Unlike CetaClass, this returns the ICameraTask2 interface rather than the CameraTask
		/// coclass interface that CameraTaskClass implements.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraTask2 CreateTask();

		/// <summary>
		/// Returns ICameraContext2, the type CreateRecordingContext takes, so a recording context
		/// is built from a context made by this method.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraContext2 CreateContext();

		/// <summary>
		/// Returns a different interface from CreateContext; the two context kinds are separate
		/// types, and neither is converted to the other here.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();

		/// <summary>
		/// The ICetaContext3 made here is the type GetAvailableRecordingLength accepts.
		/// CetaClass.CreateCetaContext returns the older ICetaContext, which does not fit that
		/// parameter.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICetaContext3 CreateCetaContext();

		/// <summary>
		/// Frame-time settings are a separate object from the exposure settings made by
		/// CreateExposureSettings; CreateExposureAndFrameTimeSettings below returns a third
		/// interface type.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraFrameTimeSettings CreateFrameTimeSettings();

		/// <summary>
		/// Takes an IomAcquisitionCoreRCW.Task as input and returns the CameraRecordingTask
		/// interface that CameraRecordingTaskClass implements. That task gets its
		/// ICameraRecordingContext through SetContext, and CreateRecordingContext produces one.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraRecordingTask CreateCameraRecordingTask([System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface), In()]
			IomAcquisitionCoreRCW.Task pIAcquisitionTask);

		/// <summary>
		/// The recording chain in this class runs as follows: CreateContext yields ICameraContext2,
		/// this method turns it into an ICameraRecordingContext, and
		/// CameraRecordingTaskClass.SetContext takes that result before PreRecord, Record or
		/// EndRecording are called.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraRecordingContext CreateRecordingContext([System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface), In()]
			ICameraContext2 pICameraContext);

		/// <summary>
		/// Returns one object typed for both exposure and frame-time settings, separate from the
		/// objects made by CreateExposureSettings and CreateFrameTimeSettings.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraExposureAndFrameTimeSettings CreateExposureAndFrameTimeSettings();

		/// <summary>
		/// Returns ICetaViewSettings, a type only this detector class offers among the classes
		/// declared here.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICetaViewSettings CreateViewSettings();

		/// <summary>
		/// Returns a 32-bit int computed by the COM object from the given ICetaContext3. The
		/// wrapper passes it through unchanged, so the caller must handle whatever range comes
		/// back, including zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetAvailableRecordingLength([System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface), In()]
			ICetaContext3 pIAcquisitionContext);
	}
	[Guid("1E326917-7047-4D66-B366-D862050B8A7B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
	[ComImport()]
	public partial class CetaClass : ICeta, Ceta, ICameraDetector2Events_Event
	{
		//
		// IMPLEMENTATION: ICeta
		//

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		/// <summary>
		/// The insertion, availability, shutter and settings members match Ceta3Class in order and
		/// signature. The two classes differ in the return types of CreateTask, CreateContext and
		/// CreateCetaContext, and Ceta3Class adds the recording, view and combined-settings
		/// members.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		/// <summary>
		/// Insert, BeginInsert and WaitForInsert are forwarded unchanged, as in Ceta3Class; the
		/// wrapper adds no waiting or state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		/// <summary>
		/// Takes no timeout, so it returns only when the COM object finishes the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		/// <summary>
		/// Returns an interface pointer wrapped by the runtime; this class keeps no reference to
		/// it.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraExposureSettings CreateExposureSettings();

		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraShutter GetShutter();

		/// <summary>
		/// No range check is done on the mode; an out-of-range cast value reaches the COM object as
		/// is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetShutter([System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In()]
			CameraShutter shutter);

		/// <summary>
		/// Returns the CameraTask coclass interface, which CameraTaskClass implements, so the
		/// task's SetContext takes the ICameraContext returned by CreateContext below.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraTask CreateTask();

		/// <summary>
		/// Returns ICameraContext, not ICameraContext2, so the result is not accepted by
		/// Ceta3Class.CreateRecordingContext without a cast.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraContext CreateContext();

		/// <summary>
		/// Returns ICetaContext, whereas Ceta3Class returns ICetaContext3; only the latter type
		/// fits GetAvailableRecordingLength.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICetaContext CreateCetaContext();

		/// <summary>
		/// Same return type as Ceta3Class.CreateFrameTimeSettings, so frame-time settings code is
		/// shared across both Ceta classes at the type level.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraFrameTimeSettings CreateFrameTimeSettings();
	}
	[Guid("4D6C365A-2C9E-45DC-8DC0-7C6BA36F8A5E")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICmosProtectorEvents\0\0")]
	[ComImport()]
	public partial class CmosProtectorClass : ICmosProtector, CmosProtector, ICmosProtectorEvents_Event
	{
		//
		// IMPLEMENTATION: ICmosProtector
		//

		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.enCmosProtectorState")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern enCmosProtectorState GetState();
	}
	[Guid("ABA0E4A0-BC2E-446F-8D16-D6E8F1312602")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
	[ComImport()]
	public partial class Falcon2Class : IFalcon2, Falcon2, ICameraDetector2Events_Event
	{
		//
		// IMPLEMENTATION: IFalcon2
		//

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		/// <summary>
		/// The members up to CreateScanSynchronizedCameraContext match Ceta3Class in order and
		/// signature, including ICameraTask2 and ICameraContext2 from the task and context
		/// factories. The differences are the Falcon-specific factories at the end, and this class
		/// has no recording-task members.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		/// <summary>
		/// Insert, BeginInsert and WaitForInsert are separate COM calls; any blocking behaviour
		/// belongs to the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		/// <summary>
		/// Retract is forwarded without checking IsRetractable first; GetInsertionState reports the
		/// outcome.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		/// <summary>
		/// Takes no timeout, so it returns only when the COM object finishes the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		/// <summary>
		/// Availability and enable flags are not cached; each call queries the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraExposureSettings CreateExposureSettings();

		/// <summary>
		/// Returns the shutter mode as a CameraShutter integer; values 4 to 7 are single codes, so
		/// compare them with equality.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraShutter GetShutter();

		/// <summary>
		/// The mode is marked In and passed without a range check.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetShutter([System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In()]
			CameraShutter shutter);

		/// <summary>
		/// Returns ICameraTask2, the same interface type as Ceta3Class.CreateTask, so task-driving
		/// code written against it works for both.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraTask2 CreateTask();

		/// <summary>
		/// Returns ICameraContext2, the same type Ceta3Class.CreateRecordingContext takes, although
		/// this class itself offers no recording factory.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraContext2 CreateContext();

		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();

		/// <summary>
		/// Returns IFalconContext2; FalconClass.CreateFalconContext returns IFalconContext, so
		/// contexts from the two Falcon classes are different interface types.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IFalconContext2 CreateFalconContext();

		/// <summary>
		/// A preview context is a separate object from the one made by CreateFalconContext; both
		/// are created fresh per call on the COM side and are not linked here.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IFalconPreviewContext2 CreateFalconPreviewContext();

		/// <summary>
		/// Returns the ICameraAcquisitionAndPreviewTask2 interface, whereas FalconClass returns the
		/// CameraAcquisitionAndPreviewTask coclass interface, so code written against one does not
		/// accept the other without a cast.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraAcquisitionAndPreviewTask2 CreateAcquisitionAndPreviewTask();
	}
	[Guid("C96C89BE-42E5-4053-8429-F8771FEB1E6E")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
	[ComImport()]
	public partial class FalconClass : IFalcon, Falcon, ICameraDetector2Events_Event
	{
		//
		// IMPLEMENTATION: IFalcon
		//

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		/// <summary>
		/// The members up to CreateFrameTimeSettings-equivalents mirror CetaClass: CreateTask gives
		/// the CameraTask coclass interface and CreateContext gives ICameraContext. The
		/// Falcon-specific factories follow them.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		/// <summary>
		/// Insert, BeginInsert and WaitForInsert are forwarded one by one with no state kept in the
		/// wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		/// <summary>
		/// Takes no timeout, so it returns only when the COM object finishes the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraExposureSettings CreateExposureSettings();

		/// <summary>
		/// The shutter mode crosses as the CameraShutter integer; compare codes 4 to 7 with
		/// equality.
		/// </summary>
		[return: System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraShutter GetShutter();

		/// <summary>
		/// The mode is passed on unchanged; the COM object decides whether it is supported.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetShutter([System.Runtime.InteropServices.ComAliasName("IomAcquisitionCameraRCW.CameraShutter"), In()]
			CameraShutter shutter);

		/// <summary>
		/// Returns the CameraTask coclass interface that CameraTaskClass implements, so its
		/// SetContext takes the ICameraContext from CreateContext below.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraTask CreateTask();

		/// <summary>
		/// Returns ICameraContext rather than ICameraContext2, matching CetaClass and unlike
		/// Falcon2Class.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ICameraContext CreateContext();

		/// <summary>
		/// Returns IFalconContext, the older counterpart of Falcon2Class's IFalconContext2.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IFalconContext CreateFalconContext();

		/// <summary>
		/// Returns IFalconPreviewContext; Falcon2Class returns IFalconPreviewContext2, so preview
		/// contexts do not cross between the two classes without a cast.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern IFalconPreviewContext CreateFalconPreviewContext();

		/// <summary>
		/// Returns the CameraAcquisitionAndPreviewTask coclass interface rather than the
		/// ICameraAcquisitionAndPreviewTask2 interface that Falcon2Class hands out.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CameraAcquisitionAndPreviewTask CreateAcquisitionAndPreviewTask();
	}
}
