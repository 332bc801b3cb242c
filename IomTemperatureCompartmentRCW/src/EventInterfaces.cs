/*
 * Declares the .NET-side event interfaces that present each COM source interface as ordinary C#
 * events, hidden from COM and from type-library browsers. Where a ComEventInterface attribute is
 * present, it names the source interface and the provider class. The runtime uses that provider to
 * turn a += on the event into a connection-point subscription and a -= into its removal. The
 * coclass interfaces inherit these interfaces, and the wrapper classes declare events with the
 * same names and delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	/// <summary>
	/// IAutoFillEvents2_Event has two events and IAutoFillEvents_Event has one; they are separate
	/// interfaces with separate delegate types, not a derived pair.
	/// </summary>
	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAutoFillEvents2_Event
	{
		event IAutoFillEvents2_TimeUntilNextRefillReestimatedEventHandler TimeUntilNextRefillReestimated;
		event IAutoFillEvents2_CoolantSupplyStateChangedEventHandler CoolantSupplyStateChanged;
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAutoFillEvents_Event
	{
		event IAutoFillEvents_TimeUntilNextRefillReestimatedEventHandler TimeUntilNextRefillReestimated;
	}

	/// <summary>
	/// The provider type named here must implement this interface;
	/// ICompartmentInfoEvents_EventProvider does so with explicit event implementations.
	/// </summary>
	[ComEventInterface(typeof(ICompartmentInfoEvents), typeof(ICompartmentInfoEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICompartmentInfoEvents_Event
	{
		event ICompartmentInfoEvents_StateChangedEventHandler StateChanged;
		event ICompartmentInfoEvents_TargetStateChangedEventHandler TargetStateChanged;
	}

	[ComEventInterface(typeof(ICompartmentRecoveryEvents), typeof(ICompartmentRecoveryEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICompartmentRecoveryEvents_Event
	{
		event ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler IsRecoveryNeededChanged;
	}

	/// <summary>
	/// IControlActionBaseEvents_Event is the four-event set. IControlActionEvents_Event and
	/// ICryoCycleActionEvents_Event repeat these four with their own delegates and add
	/// AvailabilityChanged, without inheriting from this interface.
	/// </summary>
	[ComEventInterface(typeof(IControlActionBaseEvents), typeof(IControlActionBaseEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IControlActionBaseEvents_Event
	{
		event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted;
		event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
	}

	[ComEventInterface(typeof(IControlActionEvents), typeof(IControlActionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IControlActionEvents_Event
	{
		event IControlActionEvents_ActionCompletedEventHandler ActionCompleted;
		event IControlActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		event IControlActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	[ComEventInterface(typeof(ICryoCycleActionEvents), typeof(ICryoCycleActionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICryoCycleActionEvents_Event
	{
		event ICryoCycleActionEvents_ActionCompletedEventHandler ActionCompleted;
		event ICryoCycleActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		event ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		event ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		event ICryoCycleActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	/// <summary>
	/// Its single event is forwarded by ICryoCycleEvents_EventProvider, the provider this attribute
	/// names.
	/// </summary>
	[ComEventInterface(typeof(ICryoCycleEvents), typeof(ICryoCycleEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICryoCycleEvents_Event
	{
		event ICryoCycleEvents_IsCryoCycleRecommendedChangedEventHandler IsCryoCycleRecommendedChanged;
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IDewarEvents_Event
	{
		event IDewarEvents_RemainingTimeReestimatedEventHandler RemainingTimeReestimated;
		event IDewarEvents_DewarLevelStatusChangedEventHandler DewarLevelStatusChanged;
	}
}
