/*
 * Implements, for each event provider class, the event members of its _Event interface explicitly,
 * with each add and remove accessor passing the caller's delegate straight to the class's matching
 * add_ or remove_ method. A subscription written as f.ModeChanged += h on a reference typed as the
 * interface runs the add accessor, which calls add_ModeChanged(h); unsubscribing with the same
 * delegate runs remove_ModeChanged(h). Because the implementations are explicit, the events are
 * reachable only through the interface type, not as public members of the provider class. No state
 * is kept in these accessors; whatever a subscription needs is handled by the add_ and remove_
 * methods they call.
 */
using System;
using System.Runtime.InteropServices;

namespace IOM
{
	internal sealed partial class IDriftTubeEvents_EventProvider
	{
		/// <summary>
		/// An explicitly implemented event must spell out both add and remove accessors, which is
		/// why each event here has two one-line bodies even though both only forward.
		/// </summary>
		event IDriftTubeEvents_ActiveDriftTubeSettingChangedEventHandler IDriftTubeEvents_Event.ActiveDriftTubeSettingChanged
		{
			// value is the handler given to +=; it reaches add_ActiveDriftTubeSettingChanged as
			// is, with no null check at this level.
			add { add_ActiveDriftTubeSettingChanged(value); }
			// Which subscription is dropped is decided by remove_ActiveDriftTubeSettingChanged;
			// this accessor adds no lookup of its own.
			remove { remove_ActiveDriftTubeSettingChanged(value); }
		}
	}

	internal sealed partial class IEFOperationalStatusEvents_EventProvider
	{
		/// <summary>
		/// Handlers of this type take a single EFOperationalStatusInfo, the same argument
		/// IEFOperationalStatusEvents_SinkHelper passes to its stored delegate.
		/// </summary>
		event IEFOperationalStatusEvents_OperationalStatusChangedEventHandler IEFOperationalStatusEvents_Event.OperationalStatusChanged
		{
			// Subscribing from outside needs a reference typed as
			// IEFOperationalStatusEvents_Event, since the event is not a public member of the
			// provider class.
			add { add_OperationalStatusChanged(value); }
			remove { remove_OperationalStatusChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterDriftTubeSettingEvents2_EventProvider
	{
		/// <summary>
		/// IEnergyFilterDriftTubeSettingEvents2_Event is a base of EnergyFilterDriftTubeSetting2,
		/// so this is the ValueChanged that a version 2 setting exposes.
		/// </summary>
		event IEnergyFilterDriftTubeSettingEvents2_ValueChangedEventHandler IEnergyFilterDriftTubeSettingEvents2_Event.ValueChanged
		{
			// The drift tube setting providers differ only in the _Event interface they implement;
			// the accessor bodies are the same.
			add { add_ValueChanged(value); }
			remove { remove_ValueChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterEvents2_EventProvider
	{
		/// <summary>
		/// The version 2 filter provider forwards fourteen events, from IsAvailableChanged down to
		/// HighTensionEnergyShiftSettled, each with one accessor pair and a handler type of its
		/// own.
		/// </summary>
		event IEnergyFilterEvents2_IsAvailableChangedEventHandler IEnergyFilterEvents2_Event.IsAvailableChanged
		{
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		/// <summary>
		/// Handler types are distinct per _Event interface, so a delegate of
		/// IEnergyFilterEvents3_ModeChangedEventHandler cannot be passed here without converting
		/// it.
		/// </summary>
		event IEnergyFilterEvents2_ModeChangedEventHandler IEnergyFilterEvents2_Event.ModeChanged
		{
			add { add_ModeChanged(value); }
			remove { remove_ModeChanged(value); }
		}

		event IEnergyFilterEvents2_ApertureChangedEventHandler IEnergyFilterEvents2_Event.ApertureChanged
		{
			add { add_ApertureChanged(value); }
			remove { remove_ApertureChanged(value); }
		}

		/// <summary>
		/// DispersionChanged has no matching read property on IEnergyFilter2, which only lists
		/// SupportedDispersions; IEnergyFilter4 is the version with a Dispersion getter.
		/// </summary>
		event IEnergyFilterEvents2_DispersionChangedEventHandler IEnergyFilterEvents2_Event.DispersionChanged
		{
			add { add_DispersionChanged(value); }
			remove { remove_DispersionChanged(value); }
		}

		/// <summary>
		/// The active drift tube setting change is also offered by IDriftTubeEvents_EventProvider,
		/// under a different handler type and separate add_ and remove_ methods.
		/// </summary>
		event IEnergyFilterEvents2_ActiveDriftTubeSettingChangedEventHandler IEnergyFilterEvents2_Event.ActiveDriftTubeSettingChanged
		{
			add { add_ActiveDriftTubeSettingChanged(value); }
			remove { remove_ActiveDriftTubeSettingChanged(value); }
		}

		event IEnergyFilterEvents2_SupportedDispersionsChangedEventHandler IEnergyFilterEvents2_Event.SupportedDispersionsChanged
		{
			add { add_SupportedDispersionsChanged(value); }
			remove { remove_SupportedDispersionsChanged(value); }
		}

		/// <summary>
		/// IlluminateDetectorUniformlyChanged and SupportsIlluminateDetectorUniformlyChanged are
		/// separate events, one for each of the two IEnergyFilter2 properties with those names.
		/// </summary>
		event IEnergyFilterEvents2_IlluminateDetectorUniformlyChangedEventHandler IEnergyFilterEvents2_Event.IlluminateDetectorUniformlyChanged
		{
			add { add_IlluminateDetectorUniformlyChanged(value); }
			remove { remove_IlluminateDetectorUniformlyChanged(value); }
		}

		event IEnergyFilterEvents2_SupportsIlluminateDetectorUniformlyChangedEventHandler IEnergyFilterEvents2_Event.SupportsIlluminateDetectorUniformlyChanged
		{
			add { add_SupportsIlluminateDetectorUniformlyChanged(value); }
			remove { remove_SupportsIlluminateDetectorUniformlyChanged(value); }
		}

		/// <summary>
		/// The prism and high tension shifts each get their own change event; TotalEnergyShift on
		/// IEnergyFilter2 has none in this list.
		/// </summary>
		event IEnergyFilterEvents2_PrismEnergyShiftChangedEventHandler IEnergyFilterEvents2_Event.PrismEnergyShiftChanged
		{
			add { add_PrismEnergyShiftChanged(value); }
			remove { remove_PrismEnergyShiftChanged(value); }
		}

		event IEnergyFilterEvents2_HighTensionEnergyShiftChangedEventHandler IEnergyFilterEvents2_Event.HighTensionEnergyShiftChanged
		{
			add { add_HighTensionEnergyShiftChanged(value); }
			remove { remove_HighTensionEnergyShiftChanged(value); }
		}

		/// <summary>
		/// SupportedMagnificationsChanged covers the collection, while MagnificationChanged covers
		/// the single magnification that IEnergyFilter4 exposes through its Magnification getter.
		/// </summary>
		event IEnergyFilterEvents2_SupportedMagnificationsChangedEventHandler IEnergyFilterEvents2_Event.SupportedMagnificationsChanged
		{
			add { add_SupportedMagnificationsChanged(value); }
			remove { remove_SupportedMagnificationsChanged(value); }
		}

		event IEnergyFilterEvents2_MagnificationChangedEventHandler IEnergyFilterEvents2_Event.MagnificationChanged
		{
			add { add_MagnificationChanged(value); }
			remove { remove_MagnificationChanged(value); }
		}

		/// <summary>
		/// HighTensionEnergyShiftIsAvailableChanged goes with the read-only
		/// HighTensionEnergyShiftIsAvailable property of IEnergyFilter2 and IEnergyFilter4.
		/// </summary>
		event IEnergyFilterEvents2_HighTensionEnergyShiftIsAvailableChangedEventHandler IEnergyFilterEvents2_Event.HighTensionEnergyShiftIsAvailableChanged
		{
			add { add_HighTensionEnergyShiftIsAvailableChanged(value); }
			remove { remove_HighTensionEnergyShiftIsAvailableChanged(value); }
		}

		/// <summary>
		/// Settled is a separate event from Changed; IEnergyFilter2 also offers
		/// WaitForHighTensionEnergyShiftSettled as a call with the same name stem.
		/// </summary>
		event IEnergyFilterEvents2_HighTensionEnergyShiftSettledEventHandler IEnergyFilterEvents2_Event.HighTensionEnergyShiftSettled
		{
			add { add_HighTensionEnergyShiftSettled(value); }
			remove { remove_HighTensionEnergyShiftSettled(value); }
		}
	}

	internal sealed partial class IEnergyFilterEvents3_EventProvider
	{
		/// <summary>
		/// Version 3 provider: the same fourteen events as version 2 plus SupportedModesChanged,
		/// fifteen in all, every one typed against IEnergyFilterEvents3_Event.
		/// </summary>
		event IEnergyFilterEvents3_IsAvailableChangedEventHandler IEnergyFilterEvents3_Event.IsAvailableChanged
		{
			// Each provider class forwards to its own add_ methods, so subscribing through one
			// version's interface does not run another provider's accessors.
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		event IEnergyFilterEvents3_ModeChangedEventHandler IEnergyFilterEvents3_Event.ModeChanged
		{
			add { add_ModeChanged(value); }
			remove { remove_ModeChanged(value); }
		}

		event IEnergyFilterEvents3_ApertureChangedEventHandler IEnergyFilterEvents3_Event.ApertureChanged
		{
			add { add_ApertureChanged(value); }
			remove { remove_ApertureChanged(value); }
		}

		event IEnergyFilterEvents3_DispersionChangedEventHandler IEnergyFilterEvents3_Event.DispersionChanged
		{
			add { add_DispersionChanged(value); }
			remove { remove_DispersionChanged(value); }
		}

		/// <summary>
		/// Versions 2 to 4 all carry ActiveDriftTubeSettingChanged, each typed against its own
		/// interface.
		/// </summary>
		event IEnergyFilterEvents3_ActiveDriftTubeSettingChangedEventHandler IEnergyFilterEvents3_Event.ActiveDriftTubeSettingChanged
		{
			add { add_ActiveDriftTubeSettingChanged(value); }
			remove { remove_ActiveDriftTubeSettingChanged(value); }
		}

		event IEnergyFilterEvents3_SupportedDispersionsChangedEventHandler IEnergyFilterEvents3_Event.SupportedDispersionsChanged
		{
			add { add_SupportedDispersionsChanged(value); }
			remove { remove_SupportedDispersionsChanged(value); }
		}

		event IEnergyFilterEvents3_IlluminateDetectorUniformlyChangedEventHandler IEnergyFilterEvents3_Event.IlluminateDetectorUniformlyChanged
		{
			add { add_IlluminateDetectorUniformlyChanged(value); }
			remove { remove_IlluminateDetectorUniformlyChanged(value); }
		}

		event IEnergyFilterEvents3_SupportsIlluminateDetectorUniformlyChangedEventHandler IEnergyFilterEvents3_Event.SupportsIlluminateDetectorUniformlyChanged
		{
			add { add_SupportsIlluminateDetectorUniformlyChanged(value); }
			remove { remove_SupportsIlluminateDetectorUniformlyChanged(value); }
		}

		event IEnergyFilterEvents3_PrismEnergyShiftChangedEventHandler IEnergyFilterEvents3_Event.PrismEnergyShiftChanged
		{
			add { add_PrismEnergyShiftChanged(value); }
			remove { remove_PrismEnergyShiftChanged(value); }
		}

		event IEnergyFilterEvents3_HighTensionEnergyShiftChangedEventHandler IEnergyFilterEvents3_Event.HighTensionEnergyShiftChanged
		{
			add { add_HighTensionEnergyShiftChanged(value); }
			remove { remove_HighTensionEnergyShiftChanged(value); }
		}

		event IEnergyFilterEvents3_SupportedMagnificationsChangedEventHandler IEnergyFilterEvents3_Event.SupportedMagnificationsChanged
		{
			add { add_SupportedMagnificationsChanged(value); }
			remove { remove_SupportedMagnificationsChanged(value); }
		}

		event IEnergyFilterEvents3_MagnificationChangedEventHandler IEnergyFilterEvents3_Event.MagnificationChanged
		{
			add { add_MagnificationChanged(value); }
			remove { remove_MagnificationChanged(value); }
		}

		event IEnergyFilterEvents3_HighTensionEnergyShiftIsAvailableChangedEventHandler IEnergyFilterEvents3_Event.HighTensionEnergyShiftIsAvailableChanged
		{
			add { add_HighTensionEnergyShiftIsAvailableChanged(value); }
			remove { remove_HighTensionEnergyShiftIsAvailableChanged(value); }
		}

		event IEnergyFilterEvents3_HighTensionEnergyShiftSettledEventHandler IEnergyFilterEvents3_Event.HighTensionEnergyShiftSettled
		{
			add { add_HighTensionEnergyShiftSettled(value); }
			remove { remove_HighTensionEnergyShiftSettled(value); }
		}

		/// <summary>
		/// SupportedModesChanged is the only event here that the version 2 list lacks.
		/// </summary>
		event IEnergyFilterEvents3_SupportedModesChangedEventHandler IEnergyFilterEvents3_Event.SupportedModesChanged
		{
			add { add_SupportedModesChanged(value); }
			remove { remove_SupportedModesChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterEvents4_EventProvider
	{
		/// <summary>
		/// Version 4 provider: sixteen events, the version 3 list plus OpticsStateChanged, which
		/// sits second, right after IsAvailableChanged.
		/// </summary>
		event IEnergyFilterEvents4_IsAvailableChangedEventHandler IEnergyFilterEvents4_Event.IsAvailableChanged
		{
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		/// <summary>
		/// OpticsStateChanged goes with the read-only OpticsState of IEnergyFilter4, whose
		/// FilterOpticsState values are Idle (0) and Normalizing (1).
		/// </summary>
		event IEnergyFilterEvents4_OpticsStateChangedEventHandler IEnergyFilterEvents4_Event.OpticsStateChanged
		{
			add { add_OpticsStateChanged(value); }
			remove { remove_OpticsStateChanged(value); }
		}

		event IEnergyFilterEvents4_ModeChangedEventHandler IEnergyFilterEvents4_Event.ModeChanged
		{
			add { add_ModeChanged(value); }
			remove { remove_ModeChanged(value); }
		}

		event IEnergyFilterEvents4_ApertureChangedEventHandler IEnergyFilterEvents4_Event.ApertureChanged
		{
			add { add_ApertureChanged(value); }
			remove { remove_ApertureChanged(value); }
		}

		event IEnergyFilterEvents4_DispersionChangedEventHandler IEnergyFilterEvents4_Event.DispersionChanged
		{
			add { add_DispersionChanged(value); }
			remove { remove_DispersionChanged(value); }
		}

		event IEnergyFilterEvents4_ActiveDriftTubeSettingChangedEventHandler IEnergyFilterEvents4_Event.ActiveDriftTubeSettingChanged
		{
			add { add_ActiveDriftTubeSettingChanged(value); }
			remove { remove_ActiveDriftTubeSettingChanged(value); }
		}

		event IEnergyFilterEvents4_SupportedDispersionsChangedEventHandler IEnergyFilterEvents4_Event.SupportedDispersionsChanged
		{
			add { add_SupportedDispersionsChanged(value); }
			remove { remove_SupportedDispersionsChanged(value); }
		}

		event IEnergyFilterEvents4_IlluminateDetectorUniformlyChangedEventHandler IEnergyFilterEvents4_Event.IlluminateDetectorUniformlyChanged
		{
			add { add_IlluminateDetectorUniformlyChanged(value); }
			remove { remove_IlluminateDetectorUniformlyChanged(value); }
		}

		event IEnergyFilterEvents4_SupportsIlluminateDetectorUniformlyChangedEventHandler IEnergyFilterEvents4_Event.SupportsIlluminateDetectorUniformlyChanged
		{
			add { add_SupportsIlluminateDetectorUniformlyChanged(value); }
			remove { remove_SupportsIlluminateDetectorUniformlyChanged(value); }
		}

		/// <summary>
		/// Version 4 prism shift changes use
		/// IEnergyFilterEvents4_PrismEnergyShiftChangedEventHandler; IPrismEvents_EventProvider
		/// offers an event of the same name under its own handler type.
		/// </summary>
		event IEnergyFilterEvents4_PrismEnergyShiftChangedEventHandler IEnergyFilterEvents4_Event.PrismEnergyShiftChanged
		{
			add { add_PrismEnergyShiftChanged(value); }
			remove { remove_PrismEnergyShiftChanged(value); }
		}

		event IEnergyFilterEvents4_HighTensionEnergyShiftChangedEventHandler IEnergyFilterEvents4_Event.HighTensionEnergyShiftChanged
		{
			add { add_HighTensionEnergyShiftChanged(value); }
			remove { remove_HighTensionEnergyShiftChanged(value); }
		}

		event IEnergyFilterEvents4_SupportedMagnificationsChangedEventHandler IEnergyFilterEvents4_Event.SupportedMagnificationsChanged
		{
			add { add_SupportedMagnificationsChanged(value); }
			remove { remove_SupportedMagnificationsChanged(value); }
		}

		event IEnergyFilterEvents4_MagnificationChangedEventHandler IEnergyFilterEvents4_Event.MagnificationChanged
		{
			add { add_MagnificationChanged(value); }
			remove { remove_MagnificationChanged(value); }
		}

		event IEnergyFilterEvents4_HighTensionEnergyShiftIsAvailableChangedEventHandler IEnergyFilterEvents4_Event.HighTensionEnergyShiftIsAvailableChanged
		{
			add { add_HighTensionEnergyShiftIsAvailableChanged(value); }
			remove { remove_HighTensionEnergyShiftIsAvailableChanged(value); }
		}

		event IEnergyFilterEvents4_HighTensionEnergyShiftSettledEventHandler IEnergyFilterEvents4_Event.HighTensionEnergyShiftSettled
		{
			add { add_HighTensionEnergyShiftSettled(value); }
			remove { remove_HighTensionEnergyShiftSettled(value); }
		}

		/// <summary>
		/// Version 4 keeps SupportedModesChanged last, as version 3 does.
		/// </summary>
		event IEnergyFilterEvents4_SupportedModesChangedEventHandler IEnergyFilterEvents4_Event.SupportedModesChanged
		{
			add { add_SupportedModesChanged(value); }
			remove { remove_SupportedModesChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterShutteringEvents_EventProvider
	{
		/// <summary>
		/// Shuttering has a single StateChanged event.
		/// </summary>
		event IEnergyFilterShutteringEvents_StateChangedEventHandler IEnergyFilterShutteringEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterSlitEvents2_EventProvider
	{
		/// <summary>
		/// Version 2 slit provider: insertion, width and center events, three in all; the
		/// availability event appears only on the version 3 and underscore slit providers.
		/// </summary>
		event IEnergyFilterSlitEvents2_InsertionStateChangedEventHandler IEnergyFilterSlitEvents2_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}

		/// <summary>
		/// WidthChanged and CenterChanged go with the Width and Center properties, which
		/// IEnergyFilterSlit3 declares as read-write doubles, each with a RangeFloat range.
		/// </summary>
		event IEnergyFilterSlitEvents2_WidthChangedEventHandler IEnergyFilterSlitEvents2_Event.WidthChanged
		{
			add { add_WidthChanged(value); }
			remove { remove_WidthChanged(value); }
		}

		event IEnergyFilterSlitEvents2_CenterChangedEventHandler IEnergyFilterSlitEvents2_Event.CenterChanged
		{
			add { add_CenterChanged(value); }
			remove { remove_CenterChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterSlitEvents3_EventProvider
	{
		/// <summary>
		/// Version 3 slit provider: the version 2 events plus AvailabilityChanged, four in all.
		/// </summary>
		event IEnergyFilterSlitEvents3_InsertionStateChangedEventHandler IEnergyFilterSlitEvents3_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}

		event IEnergyFilterSlitEvents3_WidthChangedEventHandler IEnergyFilterSlitEvents3_Event.WidthChanged
		{
			add { add_WidthChanged(value); }
			remove { remove_WidthChanged(value); }
		}

		event IEnergyFilterSlitEvents3_CenterChangedEventHandler IEnergyFilterSlitEvents3_Event.CenterChanged
		{
			add { add_CenterChanged(value); }
			remove { remove_CenterChanged(value); }
		}

		/// <summary>
		/// AvailabilityChanged is the event version 3 adds, alongside the IsAvailable method
		/// declared by IEnergyFilterSlit3.
		/// </summary>
		event IEnergyFilterSlitEvents3_AvailabilityChangedEventHandler IEnergyFilterSlitEvents3_Event.AvailabilityChanged
		{
			add { add_AvailabilityChanged(value); }
			remove { remove_AvailabilityChanged(value); }
		}
	}

	internal sealed partial class IEnergyFilterZeroLossPeakCalibrationEvents2_EventProvider
	{
		/// <summary>
		/// EnergyFilterZeroLossPeakCalibration2 inherits
		/// IEnergyFilterZeroLossPeakCalibrationEvents2_Event, so this is the ValueChanged a version
		/// 2 calibration exposes next to its Value property.
		/// </summary>
		event IEnergyFilterZeroLossPeakCalibrationEvents2_ValueChangedEventHandler IEnergyFilterZeroLossPeakCalibrationEvents2_Event.ValueChanged
		{
			add { add_ValueChanged(value); }
			remove { remove_ValueChanged(value); }
		}
	}

	internal sealed partial class IHighTensionEvents_EventProvider
	{
		/// <summary>
		/// Three high tension events with the same names the filter providers carry, but under
		/// IHighTensionEvents_Event handler types.
		/// </summary>
		event IHighTensionEvents_HighTensionEnergyShiftChangedEventHandler IHighTensionEvents_Event.HighTensionEnergyShiftChanged
		{
			add { add_HighTensionEnergyShiftChanged(value); }
			remove { remove_HighTensionEnergyShiftChanged(value); }
		}

		event IHighTensionEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler IHighTensionEvents_Event.HighTensionEnergyShiftIsAvailableChanged
		{
			add { add_HighTensionEnergyShiftIsAvailableChanged(value); }
			remove { remove_HighTensionEnergyShiftIsAvailableChanged(value); }
		}

		event IHighTensionEvents_HighTensionEnergyShiftSettledEventHandler IHighTensionEvents_Event.HighTensionEnergyShiftSettled
		{
			add { add_HighTensionEnergyShiftSettled(value); }
			remove { remove_HighTensionEnergyShiftSettled(value); }
		}
	}

	internal sealed partial class IPrismEvents_EventProvider
	{
		/// <summary>
		/// A single prism shift event, named like the one on the filter providers.
		/// </summary>
		event IPrismEvents_PrismEnergyShiftChangedEventHandler IPrismEvents_Event.PrismEnergyShiftChanged
		{
			add { add_PrismEnergyShiftChanged(value); }
			remove { remove_PrismEnergyShiftChanged(value); }
		}
	}

	internal sealed partial class IStaticEnergyShiftEvents_EventProvider
	{
		/// <summary>
		/// Static energy shift: separate events for the range, the value and the settled state,
		/// three in all.
		/// </summary>
		event IStaticEnergyShiftEvents_StaticEnergyShiftRangeChangedEventHandler IStaticEnergyShiftEvents_Event.StaticEnergyShiftRangeChanged
		{
			add { add_StaticEnergyShiftRangeChanged(value); }
			remove { remove_StaticEnergyShiftRangeChanged(value); }
		}

		event IStaticEnergyShiftEvents_StaticEnergyShiftChangedEventHandler IStaticEnergyShiftEvents_Event.StaticEnergyShiftChanged
		{
			add { add_StaticEnergyShiftChanged(value); }
			remove { remove_StaticEnergyShiftChanged(value); }
		}

		event IStaticEnergyShiftEvents_StaticEnergyShiftSettledEventHandler IStaticEnergyShiftEvents_Event.StaticEnergyShiftSettled
		{
			add { add_StaticEnergyShiftSettled(value); }
			remove { remove_StaticEnergyShiftSettled(value); }
		}
	}

	internal sealed partial class _IEnergyFilterDriftTubeSettingEvents_EventProvider
	{
		/// <summary>
		/// EnergyFilterDriftTubeSetting inherits _IEnergyFilterDriftTubeSettingEvents_Event, so
		/// this is the ValueChanged exposed by a version 1 setting such as the one
		/// IEnergyFilter.ActiveDriftTubeSetting returns.
		/// </summary>
		event _IEnergyFilterDriftTubeSettingEvents_ValueChangedEventHandler _IEnergyFilterDriftTubeSettingEvents_Event.ValueChanged
		{
			add { add_ValueChanged(value); }
			remove { remove_ValueChanged(value); }
		}
	}

	internal sealed partial class _IEnergyFilterSlitEvents_EventProvider
	{
		/// <summary>
		/// Underscore slit provider: four events, including AvailabilityChanged, which the version
		/// 2 slit provider does not have.
		/// </summary>
		event _IEnergyFilterSlitEvents_InsertionStateChangedEventHandler _IEnergyFilterSlitEvents_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}

		event _IEnergyFilterSlitEvents_WidthChangedEventHandler _IEnergyFilterSlitEvents_Event.WidthChanged
		{
			add { add_WidthChanged(value); }
			remove { remove_WidthChanged(value); }
		}

		event _IEnergyFilterSlitEvents_CenterChangedEventHandler _IEnergyFilterSlitEvents_Event.CenterChanged
		{
			add { add_CenterChanged(value); }
			remove { remove_CenterChanged(value); }
		}

		event _IEnergyFilterSlitEvents_AvailabilityChangedEventHandler _IEnergyFilterSlitEvents_Event.AvailabilityChanged
		{
			add { add_AvailabilityChanged(value); }
			remove { remove_AvailabilityChanged(value); }
		}
	}

	internal sealed partial class _IEnergyFilterZeroLossPeakCalibrationEvents_EventProvider
	{
		/// <summary>
		/// EnergyFilterZeroLossPeakCalibration, the type IEnergyFilter.ZeroLossPeakCalibration
		/// returns, inherits this interface, so this is the event a version 1 calibration exposes.
		/// </summary>
		event _IEnergyFilterZeroLossPeakCalibrationEvents_ValueChangedEventHandler _IEnergyFilterZeroLossPeakCalibrationEvents_Event.ValueChanged
		{
			add { add_ValueChanged(value); }
			remove { remove_ValueChanged(value); }
		}
	}
}
