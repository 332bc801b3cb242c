/*
 * Declares, on each COM class wrapper, the .NET events that clients attach to for notifications
 * from the native object. Every event here is extern, so no C# body exists and the runtime
 * supplies add and remove. Those calls route through the event interfaces marked with
 * ComEventInterface and on to their provider classes. Each class lists the events of one source
 * interface, and the handler type names which one. Several classes reuse an event name with a
 * different delegate type, so a handler written for one class may not fit another.
 */
using System;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	public partial class CoExternalPrecessionClass
	{
		/// <summary>
		/// Both handlers are typed by the external precession event interface, so a subscriber must
		/// supply a delegate of exactly these types; a delegate of another type with the same
		/// signature is not accepted.
		/// </summary>
		public virtual extern event IExternalPrecessionEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event IExternalPrecessionEvents_IsAllowedChangedEventHandler IsAllowedChanged;
	}

	public partial class Column2_2Class
	{
		/// <summary>
		/// The same five column events appear on Column2_1Class through Column2_5Class, all with
		/// IColumn2Events handler types. Column2_6Class and Column2_7Class use the IColumn2Events2
		/// delegates instead. Code that hooks every column version therefore needs separate
		/// handlers for the two groups, even though the event names match.
		/// </summary>
		public virtual extern event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class OpticsWobblerClass
	{
		/// <summary>
		/// This StateChanged is typed by the wobbler events and is unrelated to
		/// CoBeamStopperClass's StateChanged, which has its own delegate type.
		/// </summary>
		public virtual extern event IOpticsWobblerEvents_StateChangedEventHandler StateChanged;
	}

	public partial class BeamCurrentControlClass
	{
		/// <summary>
		/// Two independent events; attaching to one does not subscribe to the other.
		/// </summary>
		public virtual extern event IBeamCurrentControlEvents_AvailableChangedEventHandler AvailableChanged;
		public virtual extern event IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler SetBeamCurrentSettled;
	}

	public partial class Column2_1Class
	{
		/// <summary>
		/// Same names and delegate types as on Column2_2Class, so one handler method can serve both
		/// classes.
		/// </summary>
		public virtual extern event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class CoOpticsDegradation2Class
	{
		/// <summary>
		/// CoOpticsDegradation2Class and CoOpticsDegradationClass expose the same two events with
		/// the same delegate types, so one handler can be attached to either.
		/// </summary>
		public virtual extern event IOpticsDegradationEvents_DegradationStateChangedEventHandler DegradationStateChanged;
		public virtual extern event IOpticsDegradationEvents_RecoveryFinishedEventHandler RecoveryFinished;
	}

	public partial class CoTemFocus2Class
	{
		/// <summary>
		/// The class name carries a 2, but its event comes from the ITemFocus3 event set.
		/// </summary>
		public virtual extern event ITemFocus3Events_FocusChangedEventHandler FocusChanged;
	}

	public partial class CoStemFocus2Class
	{
		/// <summary>
		/// Objective and intensity focus changes are separate events; a client that needs both must
		/// subscribe twice.
		/// </summary>
		public virtual extern event IStemFocus3Events_ObjectiveFocusChangedEventHandler ObjectiveFocusChanged;
		public virtual extern event IStemFocus3Events_IntensityFocusChangedEventHandler IntensityFocusChanged;
	}

	public partial class BlankerClass
	{
		public virtual extern event IBlankerEvents_BlankerChangedEventHandler BlankerChanged;
	}

	public partial class CBlankerShutterClass
	{
		public virtual extern event IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler SoftwareShutterControlOnlyChanged;
	}

	public partial class CoCmosProtectorDoseClass
	{
		public virtual extern event ICmosProtectorDoseEvents_DoseInfoChangedEventHandler DoseInfoChanged;
	}

	public partial class CoNormalizationClass
	{
		/// <summary>
		/// Start and finish arrive as two events, so a client tracking a normalization run attaches
		/// to both.
		/// </summary>
		public virtual extern event INormalizationEvents_NormalizationStartedEventHandler NormalizationStarted;
		public virtual extern event INormalizationEvents_NormalizationFinishedEventHandler NormalizationFinished;
	}

	public partial class CoOptics2Class
	{
		/// <summary>
		/// Each add or remove goes through the IOptics2Events provider. While a handler is
		/// attached, the native object holds a callback into this process until the handler is
		/// removed.
		/// </summary>
		public virtual extern event IOptics2Events_MagnificationChangedEventHandler MagnificationChanged;
		public virtual extern event IOptics2Events_CameraLengthChangedEventHandler CameraLengthChanged;
		public virtual extern event IOptics2Events_FullScanFieldOfViewChangedEventHandler FullScanFieldOfViewChanged;
		public virtual extern event IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler ProbeConvergenceSemiAngleChanged;
		public virtual extern event IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler FocusDependentRotationCenterCorrectionEnabledChanged;
	}

	public partial class Column2_3Class
	{
		public virtual extern event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class CoOpticsDegradationClass
	{
		public virtual extern event IOpticsDegradationEvents_DegradationStateChangedEventHandler DegradationStateChanged;
		public virtual extern event IOpticsDegradationEvents_RecoveryFinishedEventHandler RecoveryFinished;
	}

	public partial class Column2_5Class
	{
		public virtual extern event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class Column2_6Class
	{
		/// <summary>
		/// The names match the older column classes, but the events are typed by IColumn2Events2.
		/// ColumnModeChanged here hands its argument over as an object marshalled from IUnknown;
		/// see that delegate.
		/// </summary>
		public virtual extern event IColumn2Events2_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events2_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events2_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events2_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events2_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class Column2_7Class
	{
		public virtual extern event IColumn2Events2_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events2_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events2_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events2_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events2_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class Column2_4Class
	{
		public virtual extern event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
		public virtual extern event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
		public virtual extern event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
		public virtual extern event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
		public virtual extern event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;
	}

	public partial class CoAberrationFreeImageBeamShiftClass
	{
		/// <summary>
		/// IsEnabledChanged is also an event name on CoExternalPrecessionClass, but the delegate
		/// types differ, so the two events are not interchangeable.
		/// </summary>
		public virtual extern event IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler IsEnabledChanged;
	}

	public partial class CoBeamStopperClass
	{
		/// <summary>
		/// The beam stopper offers both availability and state events; its two properties are
		/// read-only, so these events are how a client follows changes.
		/// </summary>
		public virtual extern event IBeamStopperEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event IBeamStopperEvents_StateChangedEventHandler StateChanged;
	}
}
