/*
 * Declares the .NET event views of the COM source interfaces. Each interface carries
 * ComEventInterface, which names the COM source interface and the provider class that carries out
 * add and remove. The interfaces are hidden from type library viewers and not exposed to COM, so
 * they serve only managed subscribers. Coclass interfaces inherit them, and coclass wrappers
 * repeat their events, to gain those events. One handler delegate is also defined here.
 */
using System;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// Handler for a column mode change in the second column event set. The argument arrives as a
	/// COM IUnknown marshalled to object, so the handler must cast it to a specific interface
	/// before use. That cast throws InvalidCastException when the object does not support the
	/// interface.
	/// </summary>
	[ComVisible(false)]
	public delegate void IColumn2Events2_ColumnModeChangedEventHandler([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);

	/// <summary>
	/// The runtime creates an instance of the provider named here when events of the COM object are
	/// first used, then forwards each add and remove to it.
	/// </summary>
	[ComEventInterface(typeof(IAberrationFreeImageBeamShiftEvents), typeof(IAberrationFreeImageBeamShiftEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAberrationFreeImageBeamShiftEvents_Event
	{
		event IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler IsEnabledChanged;
	}

	/// <summary>
	/// Two events, each with its own delegate type; a handler for one cannot be attached to the
	/// other.
	/// </summary>
	[ComEventInterface(typeof(IBeamCurrentControlEvents), typeof(IBeamCurrentControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBeamCurrentControlEvents_Event
	{
		event IBeamCurrentControlEvents_AvailableChangedEventHandler AvailableChanged;
		event IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler SetBeamCurrentSettled;
	}

	[ComEventInterface(typeof(IBeamStopperEvents), typeof(IBeamStopperEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBeamStopperEvents_Event
	{
		event IBeamStopperEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		event IBeamStopperEvents_StateChangedEventHandler StateChanged;
	}

	/// <summary>
	/// Five biprism events covering state, voltage and rotation, each with a separate delegate
	/// type.
	/// </summary>
	[ComEventInterface(typeof(IBiprismEvents), typeof(IBiprismEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBiprismEvents_Event
	{
		event IBiprismEvents_BiprismStateChangedEventHandler BiprismStateChanged;
		event IBiprismEvents_BiprismVoltageStateChangedEventHandler BiprismVoltageStateChanged;
		event IBiprismEvents_BiprismVoltageChangedEventHandler BiprismVoltageChanged;
		event IBiprismEvents_BiprismRotationStateChangedEventHandler BiprismRotationStateChanged;
		event IBiprismEvents_BiprismRotationChangedEventHandler BiprismRotationChanged;
	}

	[ComEventInterface(typeof(IBlankerEvents), typeof(IBlankerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBlankerEvents_Event
	{
		event IBlankerEvents_BlankerChangedEventHandler BlankerChanged;
	}

	[ComEventInterface(typeof(IBlankerShutterEvents), typeof(IBlankerShutterEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBlankerShutterEvents_Event
	{
		event IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler SoftwareShutterControlOnlyChanged;
	}

	[ComEventInterface(typeof(ICmosProtectorDoseEvents), typeof(ICmosProtectorDoseEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICmosProtectorDoseEvents_Event
	{
		event ICmosProtectorDoseEvents_DoseInfoChangedEventHandler DoseInfoChanged;
	}

	/// <summary>
	/// Carries the same five event names as IColumn2Events_Event below, but with a separate set of
	/// delegate types. A class implementing both would need explicit implementations to tell them
	/// apart.
	/// </summary>
	[ComEventInterface(typeof(IColumn2Events2), typeof(IColumn2Events2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IColumn2Events2_Event
	{
		event IColumn2Events2_ColumnModeChangedEventHandler ColumnModeChanged;
		event IColumn2Events2_ScanRotationChangedEventHandler ScanRotationChanged;
		event IColumn2Events2_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		event IColumn2Events2_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		event IColumn2Events2_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	/// <summary>
	/// The first column event set, inherited by Column2_1 through Column2_5.
	/// </summary>
	[ComEventInterface(typeof(IColumn2Events), typeof(IColumn2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IColumn2Events_Event
	{
		event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
		event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
		event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	/// <summary>
	/// IsAllowedChanged here and on IScanInputEvents_Event share a name but have distinct delegate
	/// types.
	/// </summary>
	[ComEventInterface(typeof(IExternalPrecessionEvents), typeof(IExternalPrecessionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IExternalPrecessionEvents_Event
	{
		event IExternalPrecessionEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		event IExternalPrecessionEvents_IsAllowedChangedEventHandler IsAllowedChanged;
	}

	[ComEventInterface(typeof(INormalizationEvents), typeof(INormalizationEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface INormalizationEvents_Event
	{
		event INormalizationEvents_NormalizationStartedEventHandler NormalizationStarted;
		event INormalizationEvents_NormalizationFinishedEventHandler NormalizationFinished;
	}

	/// <summary>
	/// Five optics events, each needing a handler of its own delegate type.
	/// </summary>
	[ComEventInterface(typeof(IOptics2Events), typeof(IOptics2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IOptics2Events_Event
	{
		event IOptics2Events_MagnificationChangedEventHandler MagnificationChanged;
		event IOptics2Events_CameraLengthChangedEventHandler CameraLengthChanged;
		event IOptics2Events_FullScanFieldOfViewChangedEventHandler FullScanFieldOfViewChanged;
		event IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler ProbeConvergenceSemiAngleChanged;
		event IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler FocusDependentRotationCenterCorrectionEnabledChanged;
	}

	/// <summary>
	/// Shared unchanged by both optics degradation coclasses.
	/// </summary>
	[ComEventInterface(typeof(IOpticsDegradationEvents), typeof(IOpticsDegradationEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IOpticsDegradationEvents_Event
	{
		event IOpticsDegradationEvents_DegradationStateChangedEventHandler DegradationStateChanged;
		event IOpticsDegradationEvents_RecoveryFinishedEventHandler RecoveryFinished;
	}

	/// <summary>
	/// A single event; its name StateChanged also appears on the beam stopper event interface with
	/// a different delegate.
	/// </summary>
	[ComEventInterface(typeof(IOpticsWobblerEvents), typeof(IOpticsWobblerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IOpticsWobblerEvents_Event
	{
		event IOpticsWobblerEvents_StateChangedEventHandler StateChanged;
	}

	[ComEventInterface(typeof(IProjectionSystemPropertiesEvents), typeof(IProjectionSystemPropertiesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IProjectionSystemPropertiesEvents_Event
	{
		event IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler ChromaticAberrationCoefficientChanged;
	}

	[ComEventInterface(typeof(IScanInputEvents), typeof(IScanInputEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IScanInputEvents_Event
	{
		event IScanInputEvents_SelectedScanInputChangedEventHandler SelectedScanInputChanged;
		event IScanInputEvents_IsAllowedChangedEventHandler IsAllowedChanged;
	}

	/// <summary>
	/// Objective focus and intensity focus are reported through separate events.
	/// </summary>
	[ComEventInterface(typeof(IStemFocus3Events), typeof(IStemFocus3Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IStemFocus3Events_Event
	{
		event IStemFocus3Events_ObjectiveFocusChangedEventHandler ObjectiveFocusChanged;
		event IStemFocus3Events_IntensityFocusChangedEventHandler IntensityFocusChanged;
	}

	[ComEventInterface(typeof(ITemFocus3Events), typeof(ITemFocus3Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ITemFocus3Events_Event
	{
		event ITemFocus3Events_FocusChangedEventHandler FocusChanged;
	}
}
