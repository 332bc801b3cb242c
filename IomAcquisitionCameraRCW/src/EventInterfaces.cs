/*
 * Declares the managed side of the COM event sources: one handler delegate for recording state
 * changes, and the _Event interfaces that list the events each source offers. The
 * ComEventInterface attribute on each interface names the COM source interface and the provider
 * class, so the runtime can route += and -= on a COM object to that provider. All of these types
 * are ComVisible(false), which keeps them out of what COM clients see, and FHidden hides the
 * interfaces in type-library browsers.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
	/// <summary>
	/// State arrives as the CameraRecordingTaskState enum, tagged with ComAliasName to keep its COM
	/// type name. reason is marshalled from a BSTR into a managed string. Both are In parameters,
	/// passed only from the source to the handler.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICameraRecordingTaskEvents_RecordingStateChangedEventHandler([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraRecordingTaskState")] global::IomAcquisitionCameraRCW.CameraRecordingTaskState State, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string reason);

	/// <summary>
	/// This interface names its own provider, so these two events are subscribed through a
	/// different class than the three events of the first acquisition-and-preview set.
	/// </summary>
	[ComEventInterface(typeof(ICameraAcquisitionAndPreviewTaskEvents2), typeof(ICameraAcquisitionAndPreviewTaskEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraAcquisitionAndPreviewTaskEvents2_Event
	{
		event ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler OnStopped;
		event ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler OnFailed;
	}

	[ComEventInterface(typeof(ICameraAcquisitionAndPreviewTaskEvents), typeof(ICameraAcquisitionAndPreviewTaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraAcquisitionAndPreviewTaskEvents_Event
	{
		event ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler OnStateChanged;
		event ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler OnError;
		event ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler OnCameraAcquisitionAndPreviewStateChanged;
	}

	/// <summary>
	/// These are the seven detector events that every detector CoClass interface inherits, all
	/// subscribed through ICameraDetector2Events_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(ICameraDetector2Events), typeof(ICameraDetector2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraDetector2Events_Event
	{
		event ICameraDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		event ICameraDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		event ICameraDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
		event ICameraDetector2Events_ShutterStateChangedEventHandler ShutterStateChanged;
		event ICameraDetector2Events_ErrorEventHandler Error;
		event ICameraDetector2Events_WarningEventHandler Warning;
		event ICameraDetector2Events_InformationalEventHandler Informational;
	}

	/// <summary>
	/// The recording source offers one event, and its handler delegate is declared at the top of
	/// this namespace.
	/// </summary>
	[ComEventInterface(typeof(ICameraRecordingTaskEvents), typeof(ICameraRecordingTaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraRecordingTaskEvents_Event
	{
		event ICameraRecordingTaskEvents_RecordingStateChangedEventHandler RecordingStateChanged;
	}

	/// <summary>
	/// Events2 and Events3 both declare OnStopped and OnFailed with different handler types, so a
	/// type that implements both must implement at least one of each pair explicitly.
	/// </summary>
	[ComEventInterface(typeof(ICameraTaskEvents2), typeof(ICameraTaskEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraTaskEvents2_Event
	{
		event ICameraTaskEvents2_OnStoppedEventHandler OnStopped;
		event ICameraTaskEvents2_OnFailedEventHandler OnFailed;
	}

	[ComEventInterface(typeof(ICameraTaskEvents3), typeof(ICameraTaskEvents3_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraTaskEvents3_Event
	{
		event ICameraTaskEvents3_OnStoppedEventHandler OnStopped;
		event ICameraTaskEvents3_OnFailedEventHandler OnFailed;
		event ICameraTaskEvents3_OnExposureFinishedEventHandler OnExposureFinished;
	}

	[ComEventInterface(typeof(ICameraTaskEvents), typeof(ICameraTaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraTaskEvents_Event
	{
		event ICameraTaskEvents_OnStateChangedEventHandler OnStateChanged;
		event ICameraTaskEvents_OnErrorEventHandler OnError;
	}

	/// <summary>
	/// Its StateChanged shares a name with the one in ICmosProtectorEvents_Event but uses a
	/// separate handler type and provider.
	/// </summary>
	[ComEventInterface(typeof(ICameraTemperatureControlEvents), typeof(ICameraTemperatureControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICameraTemperatureControlEvents_Event
	{
		event ICameraTemperatureControlEvents_StateChangedEventHandler StateChanged;
	}

	[ComEventInterface(typeof(ICmosProtectorEvents), typeof(ICmosProtectorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICmosProtectorEvents_Event
	{
		event ICmosProtectorEvents_StateChangedEventHandler StateChanged;
	}

	/// <summary>
	/// DataAvailable is the only event of the data storage source and is subscribed through
	/// IDataStorageEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IDataStorageEvents), typeof(IDataStorageEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IDataStorageEvents_Event
	{
		event IDataStorageEvents_DataAvailableEventHandler DataAvailable;
	}

	[ComEventInterface(typeof(INonEmbeddedCameraEvents), typeof(INonEmbeddedCameraEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface INonEmbeddedCameraEvents_Event
	{
		event INonEmbeddedCameraEvents_OnStateChangedEventHandler OnStateChanged;
	}
}
