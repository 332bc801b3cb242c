/*
 * Declares the .NET event interfaces for the acquisition object model's outgoing COM interfaces,
 * one interface per source interface. Each carries a ComEventInterface attribute that names its
 * source interface and a provider class; when managed code adds or removes a handler on one of
 * these events, the runtime sends the call to that provider, whose explicit event implementations
 * forward it to the provider's add_ and remove_ methods. ComVisible(false) keeps the types from
 * being exported to COM, and FHidden keeps them out of type library browsing, so only managed code
 * subscribes through them.
 */
using System;
using System.Runtime.InteropServices;

namespace Iom4AcquisitionRCW
{
	/// <summary>
	/// The two type arguments must stay paired: the first is the source interface, the second the
	/// provider the runtime creates for it. Pairing a source interface with another interface's
	/// provider would attach handlers to the wrong notifications.
	/// </summary>
	[ComEventInterface(typeof(IAcquisitionControlEvents), typeof(IAcquisitionControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAcquisitionControlEvents_Event
	{
		/// <summary>
		/// Subscribing needs an object that can be cast to this interface, such as a coclass
		/// interface that inherits it, and not the source interface itself.
		/// </summary>
		event IAcquisitionControlEvents_AcquisitionStateChangedEventHandler AcquisitionStateChanged;
	}

	[ComEventInterface(typeof(IAutoBeamBlankEvents), typeof(IAutoBeamBlankEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAutoBeamBlankEvents_Event
	{
		event IAutoBeamBlankEvents_ModeChangedEventHandler ModeChanged;
	}

	[ComEventInterface(typeof(IAutoTemperatureControlEvents), typeof(IAutoTemperatureControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAutoTemperatureControlEvents_Event
	{
		event IAutoTemperatureControlEvents_AutoTemperatureControlStateChangedEventHandler AutoTemperatureControlStateChanged;
	}

	[ComEventInterface(typeof(IAvailableSegmentsEvents), typeof(IAvailableSegmentsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAvailableSegmentsEvents_Event
	{
		/// <summary>
		/// On the source interface this notification carries no arguments, so a handler is told
		/// only that the segments changed and has to read them again itself.
		/// </summary>
		event IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler AvailableSegmentsChanged;
	}

	[ComEventInterface(typeof(IBlankerShutterControlEvents), typeof(IBlankerShutterControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBlankerShutterControlEvents_Event
	{
		event IBlankerShutterControlEvents_SelectedShutterChangedEventHandler SelectedShutterChanged;
	}

	[ComEventInterface(typeof(IContinuousAcquisitionWithMovieRecordingEvents), typeof(IContinuousAcquisitionWithMovieRecordingEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IContinuousAcquisitionWithMovieRecordingEvents_Event
	{
		event IContinuousAcquisitionWithMovieRecordingEvents_RecordingStateChangedEventHandler RecordingStateChanged;
	}

	[ComEventInterface(typeof(IDoseFractionPreviewEvents), typeof(IDoseFractionPreviewEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IDoseFractionPreviewEvents_Event
	{
		event IDoseFractionPreviewEvents_PreviewStateChangedEventHandler PreviewStateChanged;
	}

	[ComEventInterface(typeof(IExposureFinishedEvents), typeof(IExposureFinishedEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IExposureFinishedEvents_Event
	{
		/// <summary>
		/// The handler type is its own delegate, so a method written for another event's delegate
		/// must be wrapped in this one before it can be added.
		/// </summary>
		event IExposureFinishedEvents_ExposureFinishedEventHandler ExposureFinished;
	}

	[ComEventInterface(typeof(IGainAdjustmentAutoResetToDefaultEvents), typeof(IGainAdjustmentAutoResetToDefaultEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IGainAdjustmentAutoResetToDefaultEvents_Event
	{
		/// <summary>
		/// The event name keeps its lowercase first letter. It must match the provider's explicit
		/// implementation IGainAdjustmentAutoResetToDefaultEvents_Event.gainAutoResetToDefault, so
		/// renaming it here alone stops the provider from compiling.
		/// </summary>
		event IGainAdjustmentAutoResetToDefaultEvents_gainAutoResetToDefaultEventHandler gainAutoResetToDefault;
	}

	[ComEventInterface(typeof(IInsertableDeviceEvents), typeof(IInsertableDeviceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IInsertableDeviceEvents_Event
	{
		event IInsertableDeviceEvents_InsertionStateChangedEventHandler InsertionStateChanged;
	}

	[ComEventInterface(typeof(IInsertableDeviceWarningEvents), typeof(IInsertableDeviceWarningEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IInsertableDeviceWarningEvents_Event
	{
		/// <summary>
		/// Open and close failures of the vacuum seal come as two events with separate handler
		/// types, so a client that wants both must subscribe to each.
		/// </summary>
		event IInsertableDeviceWarningEvents_OpenVacuumSealFailedEventHandler OpenVacuumSealFailed;
		event IInsertableDeviceWarningEvents_CloseVacuumSealFailedEventHandler CloseVacuumSealFailed;
	}

	[ComEventInterface(typeof(IJobProgressEvents), typeof(IJobProgressEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IJobProgressEvents_Event
	{
		/// <summary>
		/// Both job events share the one provider named in the attribute, so adding a third event
		/// here needs a matching explicit implementation in that provider as well.
		/// </summary>
		event IJobProgressEvents_JobStateChangedEventHandler JobStateChanged;
		event IJobProgressEvents_TransferSizeIsKnownEventHandler TransferSizeIsKnown;
	}

	[ComEventInterface(typeof(IOperationalStatusEvents), typeof(IOperationalStatusEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IOperationalStatusEvents_Event
	{
		event IOperationalStatusEvents_IsOperationalChangedEventHandler IsOperationalChanged;
	}

	[ComEventInterface(typeof(IOperationalTemperatureEvents), typeof(IOperationalTemperatureEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IOperationalTemperatureEvents_Event
	{
		/// <summary>
		/// A handler on TemperatureStateChanged does not receive OptimalTemperatureNotReached; the
		/// two are separate events and each needs its own subscription.
		/// </summary>
		event IOperationalTemperatureEvents_TemperatureStateChangedEventHandler TemperatureStateChanged;
		event IOperationalTemperatureEvents_OptimalTemperatureNotReachedEventHandler OptimalTemperatureNotReached;
	}

	[ComEventInterface(typeof(IProtectionStatusEvents), typeof(IProtectionStatusEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IProtectionStatusEvents_Event
	{
		event IProtectionStatusEvents_ProtectionChangedEventHandler ProtectionChanged;
	}

	[ComEventInterface(typeof(IReferenceInformationEvents), typeof(IReferenceInformationEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IReferenceInformationEvents_Event
	{
		event IReferenceInformationEvents_ReferenceInformationChangedEventHandler ReferenceInformationChanged;
	}

	[ComEventInterface(typeof(IShutterAssignmentInformationEvents), typeof(IShutterAssignmentInformationEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IShutterAssignmentInformationEvents_Event
	{
		/// <summary>
		/// On the source interface the device is marshalled as IUnknown and reaches the handler as
		/// a plain object, so the handler casts it to whatever interface it needs.
		/// </summary>
		event IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler DeviceWithShutterControlChanged;
		/// <summary>
		/// The optics details arrive as an OpticsShutterControlSettings value on the source
		/// interface, separately from the device change above.
		/// </summary>
		event IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler OpticsDetailsChanged;
	}

	[ComEventInterface(typeof(IShutterAssignmentOverrideEvents), typeof(IShutterAssignmentOverrideEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IShutterAssignmentOverrideEvents_Event
	{
		event IShutterAssignmentOverrideEvents_ForceSoftwareShutterControlChangedEventHandler ForceSoftwareShutterControlChanged;
		/// <summary>
		/// The spelling IgnoreFluscreenStateChanged is used as it stands in the provider's
		/// accessors as well; both places must change together.
		/// </summary>
		event IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler IgnoreFluscreenStateChanged;
	}

	[ComEventInterface(typeof(IStorageInformationEvents), typeof(IStorageInformationEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IStorageInformationEvents_Event
	{
		/// <summary>
		/// The source method passes the new root path as a BStr, and the handler delegate takes it
		/// as a string, so a handler receives the path itself rather than having to query it.
		/// </summary>
		event IStorageInformationEvents_RootStoragePathChangedEventHandler RootStoragePathChanged;
	}

	[ComEventInterface(typeof(ISwitchExternalControlEvents), typeof(ISwitchExternalControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISwitchExternalControlEvents_Event
	{
		event ISwitchExternalControlEvents_ExternalControlStateChangedEventHandler ExternalControlStateChanged;
	}

	[ComEventInterface(typeof(ISystemHeatingCycleSupportEvents), typeof(ISystemHeatingCycleSupportEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISystemHeatingCycleSupportEvents_Event
	{
		event ISystemHeatingCycleSupportEvents_SystemHeatingSupportStateChangedEventHandler SystemHeatingSupportStateChanged;
	}

	/// <summary>
	/// The last source interface in the list; like the others it has a single provider, and a new
	/// event here needs that provider extended too.
	/// </summary>
	[ComEventInterface(typeof(ITemperatureWarningEvents), typeof(ITemperatureWarningEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ITemperatureWarningEvents_Event
	{
		event ITemperatureWarningEvents_FrozenCoolingSystemEventHandler FrozenCoolingSystem;
	}
}
