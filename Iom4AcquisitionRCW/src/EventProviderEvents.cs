/*
 * Completes each event provider class with explicit implementations of its .NET event interface,
 * so a subscription made through one of the _Event interfaces reaches the provider the runtime
 * created for it. Every accessor here only forwards the delegate to the provider's own add_ or
 * remove_ method for the same event name. The classes are internal and sealed, so outside code
 * reaches them only through the event interfaces. An event added to an _Event interface needs a
 * matching explicit implementation here, or the provider no longer satisfies its interface and the
 * code does not compile.
 */
using System;
using System.Runtime.InteropServices;

namespace Iom4AcquisitionRCW
{
	internal sealed partial class IAcquisitionControlEvents_EventProvider
	{
		/// <summary>
		/// The explicit implementation keeps the event off the provider's own surface; it can be
		/// reached only through IAcquisitionControlEvents_Event, which is the type the runtime
		/// routes subscriptions through.
		/// </summary>
		event IAcquisitionControlEvents_AcquisitionStateChangedEventHandler IAcquisitionControlEvents_Event.AcquisitionStateChanged
		{
			// The delegate is passed on unchecked, null included; whatever checks happen are left
			// to add_AcquisitionStateChanged and remove_AcquisitionStateChanged.
			add { add_AcquisitionStateChanged(value); }
			remove { remove_AcquisitionStateChanged(value); }
		}
	}

	internal sealed partial class IAutoBeamBlankEvents_EventProvider
	{
		/// <summary>
		/// The accessor names follow the event name exactly, so renaming the event means renaming
		/// the add_ and remove_ methods with it.
		/// </summary>
		event IAutoBeamBlankEvents_ModeChangedEventHandler IAutoBeamBlankEvents_Event.ModeChanged
		{
			add { add_ModeChanged(value); }
			remove { remove_ModeChanged(value); }
		}
	}

	internal sealed partial class IAutoTemperatureControlEvents_EventProvider
	{
		event IAutoTemperatureControlEvents_AutoTemperatureControlStateChangedEventHandler IAutoTemperatureControlEvents_Event.AutoTemperatureControlStateChanged
		{
			add { add_AutoTemperatureControlStateChanged(value); }
			remove { remove_AutoTemperatureControlStateChanged(value); }
		}
	}

	internal sealed partial class IAvailableSegmentsEvents_EventProvider
	{
		/// <summary>
		/// AvailableSegmentsChanged has a handler with no arguments, so adding it here passes only
		/// the delegate and no state.
		/// </summary>
		event IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler IAvailableSegmentsEvents_Event.AvailableSegmentsChanged
		{
			add { add_AvailableSegmentsChanged(value); }
			remove { remove_AvailableSegmentsChanged(value); }
		}
	}

	internal sealed partial class IBlankerShutterControlEvents_EventProvider
	{
		event IBlankerShutterControlEvents_SelectedShutterChangedEventHandler IBlankerShutterControlEvents_Event.SelectedShutterChanged
		{
			add { add_SelectedShutterChanged(value); }
			remove { remove_SelectedShutterChanged(value); }
		}
	}

	internal sealed partial class IContinuousAcquisitionWithMovieRecordingEvents_EventProvider
	{
		event IContinuousAcquisitionWithMovieRecordingEvents_RecordingStateChangedEventHandler IContinuousAcquisitionWithMovieRecordingEvents_Event.RecordingStateChanged
		{
			add { add_RecordingStateChanged(value); }
			remove { remove_RecordingStateChanged(value); }
		}
	}

	internal sealed partial class IDoseFractionPreviewEvents_EventProvider
	{
		event IDoseFractionPreviewEvents_PreviewStateChangedEventHandler IDoseFractionPreviewEvents_Event.PreviewStateChanged
		{
			add { add_PreviewStateChanged(value); }
			remove { remove_PreviewStateChanged(value); }
		}
	}

	internal sealed partial class IExposureFinishedEvents_EventProvider
	{
		event IExposureFinishedEvents_ExposureFinishedEventHandler IExposureFinishedEvents_Event.ExposureFinished
		{
			add { add_ExposureFinished(value); }
			remove { remove_ExposureFinished(value); }
		}
	}

	internal sealed partial class IGainAdjustmentAutoResetToDefaultEvents_EventProvider
	{
		/// <summary>
		/// The lowercase event name is kept here to match
		/// IGainAdjustmentAutoResetToDefaultEvents_Event; an explicit implementation must spell the
		/// interface member exactly.
		/// </summary>
		event IGainAdjustmentAutoResetToDefaultEvents_gainAutoResetToDefaultEventHandler IGainAdjustmentAutoResetToDefaultEvents_Event.gainAutoResetToDefault
		{
			// The forwarding target keeps the same lowercase spelling, add_gainAutoResetToDefault.
			add { add_gainAutoResetToDefault(value); }
			remove { remove_gainAutoResetToDefault(value); }
		}
	}

	internal sealed partial class IInsertableDeviceEvents_EventProvider
	{
		event IInsertableDeviceEvents_InsertionStateChangedEventHandler IInsertableDeviceEvents_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}
	}

	internal sealed partial class IInsertableDeviceWarningEvents_EventProvider
	{
		/// <summary>
		/// This provider implements two events, each forwarding to its own add_ and remove_ pair,
		/// so subscribing to one leaves the other untouched.
		/// </summary>
		event IInsertableDeviceWarningEvents_OpenVacuumSealFailedEventHandler IInsertableDeviceWarningEvents_Event.OpenVacuumSealFailed
		{
			add { add_OpenVacuumSealFailed(value); }
			remove { remove_OpenVacuumSealFailed(value); }
		}

		/// <summary>
		/// The close failure is forwarded independently of the open failure above, even though both
		/// come from the same source interface.
		/// </summary>
		event IInsertableDeviceWarningEvents_CloseVacuumSealFailedEventHandler IInsertableDeviceWarningEvents_Event.CloseVacuumSealFailed
		{
			add { add_CloseVacuumSealFailed(value); }
			remove { remove_CloseVacuumSealFailed(value); }
		}
	}

	internal sealed partial class IJobProgressEvents_EventProvider
	{
		/// <summary>
		/// Job state changes and the transfer size notice share a provider but not accessors; each
		/// event has its own add_ and remove_ pair.
		/// </summary>
		event IJobProgressEvents_JobStateChangedEventHandler IJobProgressEvents_Event.JobStateChanged
		{
			add { add_JobStateChanged(value); }
			remove { remove_JobStateChanged(value); }
		}

		/// <summary>
		/// TransferSizeIsKnown forwards in the same way as JobStateChanged, only to its own
		/// methods.
		/// </summary>
		event IJobProgressEvents_TransferSizeIsKnownEventHandler IJobProgressEvents_Event.TransferSizeIsKnown
		{
			add { add_TransferSizeIsKnown(value); }
			remove { remove_TransferSizeIsKnown(value); }
		}
	}

	internal sealed partial class IOperationalStatusEvents_EventProvider
	{
		event IOperationalStatusEvents_IsOperationalChangedEventHandler IOperationalStatusEvents_Event.IsOperationalChanged
		{
			add { add_IsOperationalChanged(value); }
			remove { remove_IsOperationalChanged(value); }
		}
	}

	internal sealed partial class IOperationalTemperatureEvents_EventProvider
	{
		/// <summary>
		/// The two temperature events are implemented side by side; the order of the
		/// implementations has no effect on which handler is called.
		/// </summary>
		event IOperationalTemperatureEvents_TemperatureStateChangedEventHandler IOperationalTemperatureEvents_Event.TemperatureStateChanged
		{
			add { add_TemperatureStateChanged(value); }
			remove { remove_TemperatureStateChanged(value); }
		}

		/// <summary>
		/// OptimalTemperatureNotReached forwards to add_OptimalTemperatureNotReached and
		/// remove_OptimalTemperatureNotReached, separate from the state change above.
		/// </summary>
		event IOperationalTemperatureEvents_OptimalTemperatureNotReachedEventHandler IOperationalTemperatureEvents_Event.OptimalTemperatureNotReached
		{
			add { add_OptimalTemperatureNotReached(value); }
			remove { remove_OptimalTemperatureNotReached(value); }
		}
	}

	internal sealed partial class IProtectionStatusEvents_EventProvider
	{
		event IProtectionStatusEvents_ProtectionChangedEventHandler IProtectionStatusEvents_Event.ProtectionChanged
		{
			add { add_ProtectionChanged(value); }
			remove { remove_ProtectionChanged(value); }
		}
	}

	internal sealed partial class IReferenceInformationEvents_EventProvider
	{
		event IReferenceInformationEvents_ReferenceInformationChangedEventHandler IReferenceInformationEvents_Event.ReferenceInformationChanged
		{
			add { add_ReferenceInformationChanged(value); }
			remove { remove_ReferenceInformationChanged(value); }
		}
	}

	internal sealed partial class IShutterAssignmentInformationEvents_EventProvider
	{
		/// <summary>
		/// The device handler receives its device as an object; the accessor forwards the delegate
		/// without looking at its type beyond the declared handler type.
		/// </summary>
		event IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler IShutterAssignmentInformationEvents_Event.DeviceWithShutterControlChanged
		{
			add { add_DeviceWithShutterControlChanged(value); }
			remove { remove_DeviceWithShutterControlChanged(value); }
		}

		/// <summary>
		/// The optics details event is the second of the pair and forwards to its own methods.
		/// </summary>
		event IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler IShutterAssignmentInformationEvents_Event.OpticsDetailsChanged
		{
			add { add_OpticsDetailsChanged(value); }
			remove { remove_OpticsDetailsChanged(value); }
		}
	}

	internal sealed partial class IShutterAssignmentOverrideEvents_EventProvider
	{
		/// <summary>
		/// The software shutter control event and the Fluscreen event below share this provider but
		/// keep separate add_ and remove_ pairs.
		/// </summary>
		event IShutterAssignmentOverrideEvents_ForceSoftwareShutterControlChangedEventHandler IShutterAssignmentOverrideEvents_Event.ForceSoftwareShutterControlChanged
		{
			add { add_ForceSoftwareShutterControlChanged(value); }
			remove { remove_ForceSoftwareShutterControlChanged(value); }
		}

		/// <summary>
		/// The name IgnoreFluscreenStateChanged is used exactly as on
		/// IShutterAssignmentOverrideEvents_Event, and the accessors forward to methods of the same
		/// spelling.
		/// </summary>
		event IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler IShutterAssignmentOverrideEvents_Event.IgnoreFluscreenStateChanged
		{
			add { add_IgnoreFluscreenStateChanged(value); }
			remove { remove_IgnoreFluscreenStateChanged(value); }
		}
	}

	internal sealed partial class IStorageInformationEvents_EventProvider
	{
		/// <summary>
		/// A handler added here receives the new root storage path as a string.
		/// </summary>
		event IStorageInformationEvents_RootStoragePathChangedEventHandler IStorageInformationEvents_Event.RootStoragePathChanged
		{
			add { add_RootStoragePathChanged(value); }
			remove { remove_RootStoragePathChanged(value); }
		}
	}

	internal sealed partial class ISwitchExternalControlEvents_EventProvider
	{
		event ISwitchExternalControlEvents_ExternalControlStateChangedEventHandler ISwitchExternalControlEvents_Event.ExternalControlStateChanged
		{
			add { add_ExternalControlStateChanged(value); }
			remove { remove_ExternalControlStateChanged(value); }
		}
	}

	internal sealed partial class ISystemHeatingCycleSupportEvents_EventProvider
	{
		/// <summary>
		/// The forwarding is the same as for the other providers; only the event and handler type
		/// differ.
		/// </summary>
		event ISystemHeatingCycleSupportEvents_SystemHeatingSupportStateChangedEventHandler ISystemHeatingCycleSupportEvents_Event.SystemHeatingSupportStateChanged
		{
			add { add_SystemHeatingSupportStateChanged(value); }
			remove { remove_SystemHeatingSupportStateChanged(value); }
		}
	}

	internal sealed partial class ITemperatureWarningEvents_EventProvider
	{
		/// <summary>
		/// The last provider follows the same pattern: one event, forwarded to
		/// add_FrozenCoolingSystem and remove_FrozenCoolingSystem.
		/// </summary>
		event ITemperatureWarningEvents_FrozenCoolingSystemEventHandler ITemperatureWarningEvents_Event.FrozenCoolingSystem
		{
			add { add_FrozenCoolingSystem(value); }
			remove { remove_FrozenCoolingSystem(value); }
		}
	}
}
