/*
 * Implements the _Event interfaces on the camera event providers by forwarding each event's add
 * and remove accessors to add_ and remove_ methods of the same provider class. Every event is
 * implemented explicitly, so it is visible only through its _Event interface, which is the path
 * the runtime takes after ComEventInterface maps a subscription to the provider. The accessors add
 * no logic, so the add_ and remove_ methods decide what happens with duplicate, null or unknown
 * delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
	internal sealed partial class ICameraAcquisitionAndPreviewTaskEvents2_EventProvider
	{
		/// <summary>
		/// OnStopped forwards to add_OnStopped of this class, not of the first
		/// acquisition-and-preview provider, so handlers added here go only through this provider's
		/// methods.
		/// </summary>
		event ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler ICameraAcquisitionAndPreviewTaskEvents2_Event.OnStopped
		{
			add { add_OnStopped(value); }
			remove { remove_OnStopped(value); }
		}

		event ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler ICameraAcquisitionAndPreviewTaskEvents2_Event.OnFailed
		{
			add { add_OnFailed(value); }
			remove { remove_OnFailed(value); }
		}
	}

	internal sealed partial class ICameraAcquisitionAndPreviewTaskEvents_EventProvider
	{
		/// <summary>
		/// Each accessor calls its method by name, so renaming an event here requires renaming the
		/// matching add_ and remove_ pair as well.
		/// </summary>
		event ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler ICameraAcquisitionAndPreviewTaskEvents_Event.OnStateChanged
		{
			add { add_OnStateChanged(value); }
			remove { remove_OnStateChanged(value); }
		}

		event ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler ICameraAcquisitionAndPreviewTaskEvents_Event.OnError
		{
			add { add_OnError(value); }
			remove { remove_OnError(value); }
		}

		event ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler ICameraAcquisitionAndPreviewTaskEvents_Event.OnCameraAcquisitionAndPreviewStateChanged
		{
			add { add_OnCameraAcquisitionAndPreviewStateChanged(value); }
			remove { remove_OnCameraAcquisitionAndPreviewStateChanged(value); }
		}
	}

	internal sealed partial class ICameraDetector2Events_EventProvider
	{
		/// <summary>
		/// This is the provider that ComEventInterface names for ICameraDetector2Events_Event, so
		/// subscriptions on any detector interface pass through these seven accessor pairs.
		/// </summary>
		event ICameraDetector2Events_IsAvailableChangedEventHandler ICameraDetector2Events_Event.IsAvailableChanged
		{
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		event ICameraDetector2Events_IsEnabledChangedEventHandler ICameraDetector2Events_Event.IsEnabledChanged
		{
			add { add_IsEnabledChanged(value); }
			remove { remove_IsEnabledChanged(value); }
		}

		event ICameraDetector2Events_InsertionStateChangedEventHandler ICameraDetector2Events_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}

		event ICameraDetector2Events_ShutterStateChangedEventHandler ICameraDetector2Events_Event.ShutterStateChanged
		{
			add { add_ShutterStateChanged(value); }
			remove { remove_ShutterStateChanged(value); }
		}

		/// <summary>
		/// Error, Warning and Informational each keep their own add_ and remove_ pair, so
		/// subscribing to one severity does not subscribe to the others.
		/// </summary>
		event ICameraDetector2Events_ErrorEventHandler ICameraDetector2Events_Event.Error
		{
			add { add_Error(value); }
			remove { remove_Error(value); }
		}

		event ICameraDetector2Events_WarningEventHandler ICameraDetector2Events_Event.Warning
		{
			add { add_Warning(value); }
			remove { remove_Warning(value); }
		}

		event ICameraDetector2Events_InformationalEventHandler ICameraDetector2Events_Event.Informational
		{
			add { add_Informational(value); }
			remove { remove_Informational(value); }
		}
	}

	internal sealed partial class ICameraRecordingTaskEvents_EventProvider
	{
		/// <summary>
		/// Recording state subscriptions pass the delegate unchanged to add_RecordingStateChanged
		/// and remove_RecordingStateChanged.
		/// </summary>
		event ICameraRecordingTaskEvents_RecordingStateChangedEventHandler ICameraRecordingTaskEvents_Event.RecordingStateChanged
		{
			add { add_RecordingStateChanged(value); }
			remove { remove_RecordingStateChanged(value); }
		}
	}

	internal sealed partial class ICameraTaskEvents2_EventProvider
	{
		/// <summary>
		/// The explicit implementation keeps this OnStopped apart from the ICameraTaskEvents3 event
		/// of the same name, whose handler type differs.
		/// </summary>
		event ICameraTaskEvents2_OnStoppedEventHandler ICameraTaskEvents2_Event.OnStopped
		{
			add { add_OnStopped(value); }
			remove { remove_OnStopped(value); }
		}

		event ICameraTaskEvents2_OnFailedEventHandler ICameraTaskEvents2_Event.OnFailed
		{
			add { add_OnFailed(value); }
			remove { remove_OnFailed(value); }
		}
	}

	internal sealed partial class ICameraTaskEvents3_EventProvider
	{
		/// <summary>
		/// ICameraTaskEvents3 adds OnExposureFinished to the stopped and failed pair, and each
		/// event is forwarded to this class's own methods.
		/// </summary>
		event ICameraTaskEvents3_OnStoppedEventHandler ICameraTaskEvents3_Event.OnStopped
		{
			add { add_OnStopped(value); }
			remove { remove_OnStopped(value); }
		}

		event ICameraTaskEvents3_OnFailedEventHandler ICameraTaskEvents3_Event.OnFailed
		{
			add { add_OnFailed(value); }
			remove { remove_OnFailed(value); }
		}

		event ICameraTaskEvents3_OnExposureFinishedEventHandler ICameraTaskEvents3_Event.OnExposureFinished
		{
			add { add_OnExposureFinished(value); }
			remove { remove_OnExposureFinished(value); }
		}
	}

	internal sealed partial class ICameraTaskEvents_EventProvider
	{
		/// <summary>
		/// The first task event set covers state and error changes, each with its own add_ and
		/// remove_ pair.
		/// </summary>
		event ICameraTaskEvents_OnStateChangedEventHandler ICameraTaskEvents_Event.OnStateChanged
		{
			add { add_OnStateChanged(value); }
			remove { remove_OnStateChanged(value); }
		}

		event ICameraTaskEvents_OnErrorEventHandler ICameraTaskEvents_Event.OnError
		{
			add { add_OnError(value); }
			remove { remove_OnError(value); }
		}
	}

	internal sealed partial class ICameraTemperatureControlEvents_EventProvider
	{
		/// <summary>
		/// This provider and the CMOS protector provider both implement a StateChanged event, but
		/// for different interfaces and handler types, so neither can take the other's delegates.
		/// </summary>
		event ICameraTemperatureControlEvents_StateChangedEventHandler ICameraTemperatureControlEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class ICmosProtectorEvents_EventProvider
	{
		event ICmosProtectorEvents_StateChangedEventHandler ICmosProtectorEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class IDataStorageEvents_EventProvider
	{
		/// <summary>
		/// DataAvailable forwards to add_DataAvailable and remove_DataAvailable with the delegate
		/// as given.
		/// </summary>
		event IDataStorageEvents_DataAvailableEventHandler IDataStorageEvents_Event.DataAvailable
		{
			add { add_DataAvailable(value); }
			remove { remove_DataAvailable(value); }
		}
	}

	internal sealed partial class INonEmbeddedCameraEvents_EventProvider
	{
		/// <summary>
		/// Like the other providers, this one keeps no state in its accessors and only forwards to
		/// add_OnStateChanged and remove_OnStateChanged.
		/// </summary>
		event INonEmbeddedCameraEvents_OnStateChangedEventHandler INonEmbeddedCameraEvents_Event.OnStateChanged
		{
			add { add_OnStateChanged(value); }
			remove { remove_OnStateChanged(value); }
		}
	}
}
