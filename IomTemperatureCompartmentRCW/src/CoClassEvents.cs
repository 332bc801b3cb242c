/*
 * Declares the events on the COM class wrappers of the temperature compartment library, one
 * partial class per coclass. Each wrapper exposes the events of the _Event interface that its
 * coclass interface inherits. Every event is virtual extern and has no body here; the interop
 * runtime supplies its add and remove accessors for the imported COM class. It reaches the source
 * interface through the event provider named in the _Event interface's ComEventInterface
 * attribute. Versioned pairs such as CryoCycleActionClass and CryoCycleAction2Class declare the
 * same events with the same delegate types, so a handler written for one fits the other.
 */
using System;
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	public partial class CryoCycleAction2Class
	{
		/// <summary>
		/// Each event here must keep the name and delegate type of the matching member of
		/// ICryoCycleActionEvents_Event, which CryoCycleAction2 inherits; a renamed or retyped
		/// event no longer matches that interface member.
		/// </summary>
		public virtual extern event ICryoCycleActionEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event ICryoCycleActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		public virtual extern event ICryoCycleActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	public partial class ControlActionBaseClass
	{
		/// <summary>
		/// ControlActionBaseClass, GoToSpecificTemperatureActionClass and ControlActionBase2Class
		/// all use the IControlActionBaseEvents delegates and carry four events, without
		/// AvailabilityChanged.
		/// </summary>
		public virtual extern event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
	}

	public partial class ControlActionClass
	{
		public virtual extern event IControlActionEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		/// <summary>
		/// AvailabilityChanged is what separates the IControlActionEvents set from the
		/// IControlActionBaseEvents set; ControlAction2Class carries it too, with the same
		/// delegate.
		/// </summary>
		public virtual extern event IControlActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	public partial class CompartmentRecovery2Class
	{
		/// <summary>
		/// Same event and delegate type as on CompartmentRecoveryClass, both taken from
		/// ICompartmentRecoveryEvents_Event.
		/// </summary>
		public virtual extern event ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler IsRecoveryNeededChanged;
	}

	public partial class Dewar2Class
	{
		public virtual extern event IDewarEvents_RemainingTimeReestimatedEventHandler RemainingTimeReestimated;
		public virtual extern event IDewarEvents_DewarLevelStatusChangedEventHandler DewarLevelStatusChanged;
	}

	public partial class CompartmentInfo2Class
	{
		/// <summary>
		/// Both events come from ICompartmentInfoEvents_Event and use the same delegate types as
		/// CompartmentInfoClass, so one handler fits either wrapper.
		/// </summary>
		public virtual extern event ICompartmentInfoEvents_StateChangedEventHandler StateChanged;
		public virtual extern event ICompartmentInfoEvents_TargetStateChangedEventHandler TargetStateChanged;
	}

	public partial class CompartmentRecoveryClass
	{
		public virtual extern event ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler IsRecoveryNeededChanged;
	}

	public partial class AutoFill2Class
	{
		/// <summary>
		/// AutoFill2Class takes its delegates from IAutoFillEvents2 and adds
		/// CoolantSupplyStateChanged. Its TimeUntilNextRefillReestimated delegate type differs from
		/// the IAutoFillEvents one on AutoFillClass, so a handler must be created as the delegate
		/// type of the class it is attached to.
		/// </summary>
		public virtual extern event IAutoFillEvents2_TimeUntilNextRefillReestimatedEventHandler TimeUntilNextRefillReestimated;
		public virtual extern event IAutoFillEvents2_CoolantSupplyStateChangedEventHandler CoolantSupplyStateChanged;
	}

	public partial class CryoCycleActionClass
	{
		public virtual extern event ICryoCycleActionEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event ICryoCycleActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		public virtual extern event ICryoCycleActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	public partial class GoToSpecificTemperatureActionClass
	{
		/// <summary>
		/// GoToSpecificTemperatureActionClass shares the base action event set rather than having
		/// delegates of its own, so the same handlers serve it and ControlActionBaseClass.
		/// </summary>
		public virtual extern event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
	}

	public partial class DewarClass
	{
		public virtual extern event IDewarEvents_RemainingTimeReestimatedEventHandler RemainingTimeReestimated;
		public virtual extern event IDewarEvents_DewarLevelStatusChangedEventHandler DewarLevelStatusChanged;
	}

	public partial class ControlActionBase2Class
	{
		public virtual extern event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
	}

	public partial class CompartmentInfoClass
	{
		public virtual extern event ICompartmentInfoEvents_StateChangedEventHandler StateChanged;
		public virtual extern event ICompartmentInfoEvents_TargetStateChangedEventHandler TargetStateChanged;
	}

	public partial class AutoFillClass
	{
		/// <summary>
		/// This is the only event of AutoFillClass; the coolant supply event exists on
		/// AutoFill2Class alone.
		/// </summary>
		public virtual extern event IAutoFillEvents_TimeUntilNextRefillReestimatedEventHandler TimeUntilNextRefillReestimated;
	}

	public partial class ControlAction2Class
	{
		public virtual extern event IControlActionEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		public virtual extern event IControlActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}
}
