/*
 * Implements each event interface on its provider class by forwarding, so subscribing through the
 * interface reaches the provider's matching add_ or remove_ method. Every accessor passes the
 * handler on unchanged, with no check, copy or lock of its own. Null handlers, duplicate
 * subscriptions and the link to the COM object are all left to those methods. The providers are
 * internal and sealed, so code outside this assembly cannot name them and reaches them only
 * through the event interfaces. The events are implemented explicitly and so are not public
 * members of the providers.
 */
using System;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	internal sealed partial class IAberrationFreeImageBeamShiftEvents_EventProvider
	{
		/// <summary>
		/// Reachable only through IAberrationFreeImageBeamShiftEvents_Event; add and remove go
		/// straight to add_IsEnabledChanged and remove_IsEnabledChanged.
		/// </summary>
		event IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler IAberrationFreeImageBeamShiftEvents_Event.IsEnabledChanged
		{
			add { add_IsEnabledChanged(value); }
			remove { remove_IsEnabledChanged(value); }
		}
	}

	internal sealed partial class IBeamCurrentControlEvents_EventProvider
	{
		/// <summary>
		/// A handler being removed is passed to remove_AvailableChanged the same way whether or not
		/// it was ever added; any check for that happens there.
		/// </summary>
		event IBeamCurrentControlEvents_AvailableChangedEventHandler IBeamCurrentControlEvents_Event.AvailableChanged
		{
			add { add_AvailableChanged(value); }
			remove { remove_AvailableChanged(value); }
		}

		/// <summary>
		/// Kept apart from AvailableChanged: each event has its own add and remove pair, so
		/// removing from one leaves the other's handlers in place.
		/// </summary>
		event IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler IBeamCurrentControlEvents_Event.SetBeamCurrentSettled
		{
			add { add_SetBeamCurrentSettled(value); }
			remove { remove_SetBeamCurrentSettled(value); }
		}
	}

	internal sealed partial class IBeamStopperEvents_EventProvider
	{
		/// <summary>
		/// Both beam stopper events follow the same forwarding pattern as every other provider
		/// here.
		/// </summary>
		event IBeamStopperEvents_IsAvailableChangedEventHandler IBeamStopperEvents_Event.IsAvailableChanged
		{
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		event IBeamStopperEvents_StateChangedEventHandler IBeamStopperEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class IBiprismEvents_EventProvider
	{
		/// <summary>
		/// Five biprism events, each forwarding to its own pair of methods. Add and remove must
		/// stay paired by name, because a remove routed to another event's method would leave the
		/// handler attached.
		/// </summary>
		event IBiprismEvents_BiprismStateChangedEventHandler IBiprismEvents_Event.BiprismStateChanged
		{
			add { add_BiprismStateChanged(value); }
			remove { remove_BiprismStateChanged(value); }
		}

		event IBiprismEvents_BiprismVoltageStateChangedEventHandler IBiprismEvents_Event.BiprismVoltageStateChanged
		{
			add { add_BiprismVoltageStateChanged(value); }
			remove { remove_BiprismVoltageStateChanged(value); }
		}

		event IBiprismEvents_BiprismVoltageChangedEventHandler IBiprismEvents_Event.BiprismVoltageChanged
		{
			add { add_BiprismVoltageChanged(value); }
			remove { remove_BiprismVoltageChanged(value); }
		}

		event IBiprismEvents_BiprismRotationStateChangedEventHandler IBiprismEvents_Event.BiprismRotationStateChanged
		{
			add { add_BiprismRotationStateChanged(value); }
			remove { remove_BiprismRotationStateChanged(value); }
		}

		event IBiprismEvents_BiprismRotationChangedEventHandler IBiprismEvents_Event.BiprismRotationChanged
		{
			add { add_BiprismRotationChanged(value); }
			remove { remove_BiprismRotationChanged(value); }
		}
	}

	internal sealed partial class IBlankerEvents_EventProvider
	{
		/// <summary>
		/// The only event of the blanker provider.
		/// </summary>
		event IBlankerEvents_BlankerChangedEventHandler IBlankerEvents_Event.BlankerChanged
		{
			add { add_BlankerChanged(value); }
			remove { remove_BlankerChanged(value); }
		}
	}

	internal sealed partial class IBlankerShutterEvents_EventProvider
	{
		/// <summary>
		/// The only event of the blanker shutter provider.
		/// </summary>
		event IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler IBlankerShutterEvents_Event.SoftwareShutterControlOnlyChanged
		{
			add { add_SoftwareShutterControlOnlyChanged(value); }
			remove { remove_SoftwareShutterControlOnlyChanged(value); }
		}
	}

	internal sealed partial class ICmosProtectorDoseEvents_EventProvider
	{
		/// <summary>
		/// Forwards the dose information handler unchanged.
		/// </summary>
		event ICmosProtectorDoseEvents_DoseInfoChangedEventHandler ICmosProtectorDoseEvents_Event.DoseInfoChanged
		{
			add { add_DoseInfoChanged(value); }
			remove { remove_DoseInfoChanged(value); }
		}
	}

	internal sealed partial class IColumn2Events2_EventProvider
	{
		/// <summary>
		/// This provider and IColumn2Events_EventProvider below call methods with the same names.
		/// Each call here passes an IColumn2Events2 handler, so the two providers keep separate
		/// subscriber sets.
		/// </summary>
		event IColumn2Events2_ColumnModeChangedEventHandler IColumn2Events2_Event.ColumnModeChanged
		{
			add { add_ColumnModeChanged(value); }
			remove { remove_ColumnModeChanged(value); }
		}

		event IColumn2Events2_ScanRotationChangedEventHandler IColumn2Events2_Event.ScanRotationChanged
		{
			add { add_ScanRotationChanged(value); }
			remove { remove_ScanRotationChanged(value); }
		}

		event IColumn2Events2_ForcedBlankStateChangedEventHandler IColumn2Events2_Event.ForcedBlankStateChanged
		{
			add { add_ForcedBlankStateChanged(value); }
			remove { remove_ForcedBlankStateChanged(value); }
		}

		event IColumn2Events2_GunBlankerBlankingChangedEventHandler IColumn2Events2_Event.GunBlankerBlankingChanged
		{
			add { add_GunBlankerBlankingChanged(value); }
			remove { remove_GunBlankerBlankingChanged(value); }
		}

		event IColumn2Events2_ObjectiveModeAllowedChangedEventHandler IColumn2Events2_Event.ObjectiveModeAllowedChanged
		{
			add { add_ObjectiveModeAllowedChanged(value); }
			remove { remove_ObjectiveModeAllowedChanged(value); }
		}
	}

	internal sealed partial class IColumn2Events_EventProvider
	{
		/// <summary>
		/// The first column event set, with the same method names as the provider above but
		/// handlers of IColumn2Events delegate types.
		/// </summary>
		event IColumn2Events_ColumnModeChangedEventHandler IColumn2Events_Event.ColumnModeChanged
		{
			add { add_ColumnModeChanged(value); }
			remove { remove_ColumnModeChanged(value); }
		}

		event IColumn2Events_ScanRotationChangedEventHandler IColumn2Events_Event.ScanRotationChanged
		{
			add { add_ScanRotationChanged(value); }
			remove { remove_ScanRotationChanged(value); }
		}

		event IColumn2Events_ForcedBlankStateChangedEventHandler IColumn2Events_Event.ForcedBlankStateChanged
		{
			add { add_ForcedBlankStateChanged(value); }
			remove { remove_ForcedBlankStateChanged(value); }
		}

		event IColumn2Events_GunBlankerBlankingChangedEventHandler IColumn2Events_Event.GunBlankerBlankingChanged
		{
			add { add_GunBlankerBlankingChanged(value); }
			remove { remove_GunBlankerBlankingChanged(value); }
		}

		event IColumn2Events_ObjectiveModeAllowedChangedEventHandler IColumn2Events_Event.ObjectiveModeAllowedChanged
		{
			add { add_ObjectiveModeAllowedChanged(value); }
			remove { remove_ObjectiveModeAllowedChanged(value); }
		}
	}

	internal sealed partial class IExternalPrecessionEvents_EventProvider
	{
		/// <summary>
		/// IsEnabledChanged and IsAllowedChanged forward to separate method pairs, so each can be
		/// subscribed alone.
		/// </summary>
		event IExternalPrecessionEvents_IsEnabledChangedEventHandler IExternalPrecessionEvents_Event.IsEnabledChanged
		{
			add { add_IsEnabledChanged(value); }
			remove { remove_IsEnabledChanged(value); }
		}

		event IExternalPrecessionEvents_IsAllowedChangedEventHandler IExternalPrecessionEvents_Event.IsAllowedChanged
		{
			add { add_IsAllowedChanged(value); }
			remove { remove_IsAllowedChanged(value); }
		}
	}

	internal sealed partial class INormalizationEvents_EventProvider
	{
		/// <summary>
		/// Started and finished are forwarded independently; a client needs both to see a whole
		/// normalization run.
		/// </summary>
		event INormalizationEvents_NormalizationStartedEventHandler INormalizationEvents_Event.NormalizationStarted
		{
			add { add_NormalizationStarted(value); }
			remove { remove_NormalizationStarted(value); }
		}

		event INormalizationEvents_NormalizationFinishedEventHandler INormalizationEvents_Event.NormalizationFinished
		{
			add { add_NormalizationFinished(value); }
			remove { remove_NormalizationFinished(value); }
		}
	}

	internal sealed partial class IOptics2Events_EventProvider
	{
		/// <summary>
		/// Five optics events; each accessor pair forwards to the add_ and remove_ method named
		/// after its event.
		/// </summary>
		event IOptics2Events_MagnificationChangedEventHandler IOptics2Events_Event.MagnificationChanged
		{
			add { add_MagnificationChanged(value); }
			remove { remove_MagnificationChanged(value); }
		}

		event IOptics2Events_CameraLengthChangedEventHandler IOptics2Events_Event.CameraLengthChanged
		{
			add { add_CameraLengthChanged(value); }
			remove { remove_CameraLengthChanged(value); }
		}

		event IOptics2Events_FullScanFieldOfViewChangedEventHandler IOptics2Events_Event.FullScanFieldOfViewChanged
		{
			add { add_FullScanFieldOfViewChanged(value); }
			remove { remove_FullScanFieldOfViewChanged(value); }
		}

		event IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler IOptics2Events_Event.ProbeConvergenceSemiAngleChanged
		{
			add { add_ProbeConvergenceSemiAngleChanged(value); }
			remove { remove_ProbeConvergenceSemiAngleChanged(value); }
		}

		event IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler IOptics2Events_Event.FocusDependentRotationCenterCorrectionEnabledChanged
		{
			add { add_FocusDependentRotationCenterCorrectionEnabledChanged(value); }
			remove { remove_FocusDependentRotationCenterCorrectionEnabledChanged(value); }
		}
	}

	internal sealed partial class IOpticsDegradationEvents_EventProvider
	{
		/// <summary>
		/// The single provider behind both optics degradation coclasses.
		/// </summary>
		event IOpticsDegradationEvents_DegradationStateChangedEventHandler IOpticsDegradationEvents_Event.DegradationStateChanged
		{
			add { add_DegradationStateChanged(value); }
			remove { remove_DegradationStateChanged(value); }
		}

		event IOpticsDegradationEvents_RecoveryFinishedEventHandler IOpticsDegradationEvents_Event.RecoveryFinished
		{
			add { add_RecoveryFinished(value); }
			remove { remove_RecoveryFinished(value); }
		}
	}

	internal sealed partial class IOpticsWobblerEvents_EventProvider
	{
		/// <summary>
		/// The explicit name IOpticsWobblerEvents_Event.StateChanged keeps this event apart from
		/// the beam stopper's StateChanged, which lives on another provider.
		/// </summary>
		event IOpticsWobblerEvents_StateChangedEventHandler IOpticsWobblerEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class IProjectionSystemPropertiesEvents_EventProvider
	{
		/// <summary>
		/// The only event of the projection system properties provider.
		/// </summary>
		event IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler IProjectionSystemPropertiesEvents_Event.ChromaticAberrationCoefficientChanged
		{
			add { add_ChromaticAberrationCoefficientChanged(value); }
			remove { remove_ChromaticAberrationCoefficientChanged(value); }
		}
	}

	internal sealed partial class IScanInputEvents_EventProvider
	{
		/// <summary>
		/// Selected input and allowed state are forwarded to separate method pairs.
		/// </summary>
		event IScanInputEvents_SelectedScanInputChangedEventHandler IScanInputEvents_Event.SelectedScanInputChanged
		{
			add { add_SelectedScanInputChanged(value); }
			remove { remove_SelectedScanInputChanged(value); }
		}

		event IScanInputEvents_IsAllowedChangedEventHandler IScanInputEvents_Event.IsAllowedChanged
		{
			add { add_IsAllowedChanged(value); }
			remove { remove_IsAllowedChanged(value); }
		}
	}

	internal sealed partial class IStemFocus3Events_EventProvider
	{
		/// <summary>
		/// Objective and intensity focus forward independently.
		/// </summary>
		event IStemFocus3Events_ObjectiveFocusChangedEventHandler IStemFocus3Events_Event.ObjectiveFocusChanged
		{
			add { add_ObjectiveFocusChanged(value); }
			remove { remove_ObjectiveFocusChanged(value); }
		}

		event IStemFocus3Events_IntensityFocusChangedEventHandler IStemFocus3Events_Event.IntensityFocusChanged
		{
			add { add_IntensityFocusChanged(value); }
			remove { remove_IntensityFocusChanged(value); }
		}
	}

	internal sealed partial class ITemFocus3Events_EventProvider
	{
		/// <summary>
		/// The last provider; it forwards the single focus event the same way.
		/// </summary>
		event ITemFocus3Events_FocusChangedEventHandler ITemFocus3Events_Event.FocusChanged
		{
			add { add_FocusChanged(value); }
			remove { remove_FocusChanged(value); }
		}
	}
}
