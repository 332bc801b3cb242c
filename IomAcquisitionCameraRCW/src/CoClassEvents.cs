/*
 * Declares the events of nineteen camera and task classes as public virtual extern members, so C#
 * gives their add and remove accessors no body and their implementation is supplied at run time.
 * Fourteen detector classes declare the same seven events, typed with the ICameraDetector2Events
 * handler delegates, so one handler method can be attached to any of them. The task, recording,
 * non-embedded camera and protector classes use handler types of their own. Six classes also
 * declare an explicit ICameraDetector3.SupportedAcquisitionModes getter marked InternalCall.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
	public partial class CameraAcquisitionAndPreviewTaskClass
	{
		/// <summary>
		/// These events have the same names and handler types as the members of
		/// ICameraAcquisitionAndPreviewTaskEvents_Event, which is the event interface that the
		/// CameraAcquisitionAndPreviewTask interface inherits.
		/// </summary>
		public virtual extern event ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler OnStateChanged;
		public virtual extern event ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler OnError;
		public virtual extern event ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler OnCameraAcquisitionAndPreviewStateChanged;
		/// <summary>
		/// OnStopped and OnFailed take the Events2 handler types, so they correspond to
		/// ICameraAcquisitionAndPreviewTaskEvents2_Event. The CameraAcquisitionAndPreviewTask
		/// interface does not inherit that interface, so code that holds only that interface must
		/// cast before it can subscribe to these two events.
		/// </summary>
		public virtual extern event ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler OnStopped;
		public virtual extern event ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler OnFailed;
	}

	public partial class CameraDetector2Class
	{
		/// <summary>
		/// virtual lets a derived class override these accessors. The same ICameraDetector2Events
		/// handler types appear on every detector class here, so a method that matches
		/// IsAvailableChanged's delegate can be attached on any of them.
		/// </summary>
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class CameraDetector3Class
	{
		/// <summary>
		/// These are the same seven events as CameraDetector2Class. The CameraDetector3 interface,
		/// whose CoClass is this class, pairs ICameraDetector3 with ICameraDetector2Events_Event.
		/// </summary>
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class Flucam3Class
	{
		/// <summary>
		/// Flucam3Class declares the detector events but, unlike Flucam2Class, no explicit
		/// SupportedAcquisitionModes getter.
		/// </summary>
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class NonEmbeddedCameraClass
	{
		/// <summary>
		/// This is the only event of NonEmbeddedCameraClass. Its handler type differs from the
		/// OnStateChanged handlers of the task classes, so delegates cannot be moved between them.
		/// </summary>
		public virtual extern event INonEmbeddedCameraEvents_OnStateChangedEventHandler OnStateChanged;
	}

	public partial class GardatraDirectDetectionCameraClass
	{
		/// <summary>
		/// GardatraDirectDetectionCameraClass has only the detector events, while its 2 and 3
		/// variants also declare the acquisition-mode getter.
		/// </summary>
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class FalconECClass
	{
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class FalconEC2Class
	{
        /// <summary>
        /// This is an explicit implementation, so it is reachable only through an ICameraDetector3
        /// reference and not as a member of FalconEC2Class. InternalCall marks the getter body as
        /// supplied by the runtime. The IReadOnlyList type lets callers read modes but not add any
        /// through this reference.
        /// </summary>
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// These are the same seven events as FalconECClass, exposed by the FalconEC2 interface
		/// through ICameraDetector2Events_Event.
		/// </summary>
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class FlucamClass
	{
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class CameraRecordingTaskClass
	{
		/// <summary>
		/// RecordingStateChanged handlers receive a CameraRecordingTaskState and a reason string
		/// that is marshalled from a BSTR, as the delegate declared with the event interfaces
		/// specifies.
		/// </summary>
		public virtual extern event ICameraRecordingTaskEvents_RecordingStateChangedEventHandler RecordingStateChanged;
	}

	public partial class CameraTaskClass
	{
		/// <summary>
		/// CameraTaskClass uses the ICameraTaskEvents handler types for its state and error events.
		/// </summary>
		public virtual extern event ICameraTaskEvents_OnStateChangedEventHandler OnStateChanged;
		public virtual extern event ICameraTaskEvents_OnErrorEventHandler OnError;
		/// <summary>
		/// OnStopped and OnFailed take the ICameraTaskEvents2 handler types, not the
		/// ICameraTaskEvents3 ones, and the class declares no OnExposureFinished event. A delegate
		/// of type ICameraTaskEvents3_OnStoppedEventHandler cannot be attached here.
		/// </summary>
		public virtual extern event ICameraTaskEvents2_OnStoppedEventHandler OnStopped;
		public virtual extern event ICameraTaskEvents2_OnFailedEventHandler OnFailed;
	}

	public partial class Ceta3Class
	{
        /// <summary>
        /// Ceta3Class, unlike CetaClass, carries the explicit ICameraDetector3 acquisition-mode
        /// getter, which callers reach only by casting to ICameraDetector3.
        /// </summary>
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class CetaClass
	{
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class CmosProtectorClass
	{
		/// <summary>
		/// This StateChanged takes ICmosProtectorEvents_StateChangedEventHandler, which is distinct
		/// from the camera temperature control handler that has the same event name.
		/// </summary>
		public virtual extern event ICmosProtectorEvents_StateChangedEventHandler StateChanged;
	}

	public partial class Falcon2Class
	{
        /// <summary>
        /// Falcon2Class adds the getter supplied by the runtime, and FalconClass below does not.
        /// </summary>
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class FalconClass
	{
		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class GardatraDirectDetectionCamera3Class
	{
        /// <summary>
        /// GardatraDirectDetectionCamera3Class declares the getter in the same form as its 2
        /// variant, as an explicit ICameraDetector3 member.
        /// </summary>
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class GardatraDirectDetectionCamera2Class
	{
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	public partial class Flucam2Class
	{
        /// <summary>
        /// Flucam2Class is the last of the six classes here that carry the ICameraDetector3 getter.
        /// </summary>
        extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> ICameraDetector3.SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		public virtual extern event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		public virtual extern event ICameraDetector2Events_ErrorEventHandler Error;
		public virtual extern event ICameraDetector2Events_WarningEventHandler Warning;
		public virtual extern event ICameraDetector2Events_InformationalEventHandler Informational;
	}
}
