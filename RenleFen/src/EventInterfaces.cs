/*
 * Declares the .NET event side of the vacuum library's COM objects. Each *_Event interface names a
 * COM source interface and an event provider class in its ComEventInterface attribute. When a
 * handler is first added to one of its events on a COM object, the runtime creates that provider,
 * which subscribes to the object's connection point and calls the delegate when the object fires
 * the matching method. ComVisible(false) and FHidden keep these types out of what COM clients see.
 * Three handler delegates are declared here, together with how their arguments are marshalled.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
	/// <summary>
	/// errorType keeps the enVacuumErrorType alias from the type library, and errorMessage arrives
	/// as a BSTR that is marshalled to a .NET string.
	/// </summary>
	[ComVisible(false)]
	public delegate void IVacuum2Events_VacuumErrorOccurredEventHandler([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumErrorType")] enVacuumErrorType errorType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMessage);

	/// <summary>
	/// The new pressure arrives as an IUnknown pointer wrapped as object, not as a number, so a
	/// handler must cast it to the interface it expects before reading it.
	/// </summary>
	[ComVisible(false)]
	public delegate void IVacuumChamber2Events_PressureChangedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object val);

	/// <summary>
	/// This has the same signature as the IVacuum2 error handler, but the two are separate types. A
	/// method group fits both, yet a delegate instance of one cannot be added to the other's event.
	/// </summary>
	[ComVisible(false)]
	public delegate void IVacuumEvents_VacuumErrorOccurredEventHandler([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumErrorType")] enVacuumErrorType errorType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMessage);

	/// <summary>
	/// Adding a handler to StateChanged through this interface goes through
	/// IAirlockPumpEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IAirlockPumpEvents), typeof(IAirlockPumpEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAirlockPumpEvents_Event
	{
		event IAirlockPumpEvents_StateChangedEventHandler StateChanged;
	}

	[ComEventInterface(typeof(IBufferCycleEvents), typeof(IBufferCycleEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBufferCycleEvents_Event
	{
		event IBufferCycleEvents_StateChangedEventHandler StateChanged;
	}

	[ComEventInterface(typeof(ICryoCycleEvents), typeof(ICryoCycleEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICryoCycleEvents_Event
	{
		/// <summary>
		/// Each of the five cryo cycle events has its own delegate type, so a handler attaches to
		/// any subset of them and cannot be moved between them.
		/// </summary>
		event ICryoCycleEvents_CryoRemainingTimeChangedEventHandler CryoRemainingTimeChanged;
		event ICryoCycleEvents_CryoCycleStateChangedEventHandler CryoCycleStateChanged;
		event ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler AutonomousCryoCycleEnabledChanged;
		event ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler AutonomousCryoCycleStateChanged;
		event ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler AutonomousCryoCycleCountdownTimeChanged;
	}

	[ComEventInterface(typeof(IDewarEvents), typeof(IDewarEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IDewarEvents_Event
	{
		/// <summary>
		/// The level and the level status are reported as two separate events, so a handler of one
		/// does not see changes of the other.
		/// </summary>
		event IDewarEvents_OnRefrigerantLevelChangedEventHandler OnRefrigerantLevelChanged;
		event IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler OnRefrigerantLevelStatusChanged;
	}

	[ComEventInterface(typeof(IGaugeEvents), typeof(IGaugeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IGaugeEvents_Event
	{
		/// <summary>
		/// A gauge reports state changes and pressure changes separately, through two delegates.
		/// </summary>
		event IGaugeEvents_StateChangedEventHandler StateChanged;
		event IGaugeEvents_PressureChangedEventHandler PressureChanged;
	}

	/// <summary>
	/// This interface and IHolderInsertionCycleEvents_Event declare events with the same names.
	/// Their delegate types and providers differ, so a delegate instance made for one cannot be
	/// added to the other.
	/// </summary>
	[ComEventInterface(typeof(IHolderInsertionCycle2Events), typeof(IHolderInsertionCycle2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IHolderInsertionCycle2Events_Event
	{
		event IHolderInsertionCycle2Events_StateChangedEventHandler StateChanged;
		event IHolderInsertionCycle2Events_RemainingPumpTimeChangedEventHandler RemainingPumpTimeChanged;
		event IHolderInsertionCycle2Events_InsertionTypeChangedEventHandler InsertionTypeChanged;
	}

	[ComEventInterface(typeof(IHolderInsertionCycleEvents), typeof(IHolderInsertionCycleEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IHolderInsertionCycleEvents_Event
	{
		event IHolderInsertionCycleEvents_StateChangedEventHandler StateChanged;
		event IHolderInsertionCycleEvents_RemainingPumpTimeChangedEventHandler RemainingPumpTimeChanged;
		event IHolderInsertionCycleEvents_InsertionTypeChangedEventHandler InsertionTypeChanged;
	}

	[ComEventInterface(typeof(IVacuum2Events), typeof(IVacuum2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IVacuum2Events_Event
	{
		event IVacuum2Events_StateChangedEventHandler StateChanged;
		event IVacuum2Events_ColumnValvesStateChangedEventHandler ColumnValvesStateChanged;
		/// <summary>
		/// This event uses IVacuum2Events_VacuumErrorOccurredEventHandler, which is declared above
		/// together with the marshalling of its error type and message.
		/// </summary>
		event IVacuum2Events_VacuumErrorOccurredEventHandler VacuumErrorOccurred;
	}

	[ComEventInterface(typeof(IVacuumChamber2Events), typeof(IVacuumChamber2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IVacuumChamber2Events_Event
	{
		event IVacuumChamber2Events_StateChangedEventHandler StateChanged;
		/// <summary>
		/// PressureChanged here uses the delegate declared above, whose argument is an IUnknown
		/// object and not a double.
		/// </summary>
		event IVacuumChamber2Events_PressureChangedEventHandler PressureChanged;
	}

	[ComEventInterface(typeof(IVacuumChamberEvents), typeof(IVacuumChamberEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IVacuumChamberEvents_Event
	{
		event IVacuumChamberEvents_StateChangedEventHandler StateChanged;
		event IVacuumChamberEvents_PressureChangedEventHandler PressureChanged;
	}

	/// <summary>
	/// The IVacuumEvents interface gathers seven events, covering the vacuum state, the column
	/// valves, the buffer cycle, the airlock pump state and time, errors, and extended holder
	/// insertion support.
	/// </summary>
	[ComEventInterface(typeof(IVacuumEvents), typeof(IVacuumEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IVacuumEvents_Event
	{
		event IVacuumEvents_StateChangedEventHandler StateChanged;
		event IVacuumEvents_ColumnValvesStateChangedEventHandler ColumnValvesStateChanged;
		event IVacuumEvents_BufferCycleStateChangedEventHandler BufferCycleStateChanged;
		event IVacuumEvents_AirlockTMPStateChangedEventHandler AirlockTMPStateChanged;
		event IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler RemainingAirlockPumpTimeChanged;
		event IVacuumEvents_VacuumErrorOccurredEventHandler VacuumErrorOccurred;
		event IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler SupportExtendedHolderInsertionsChanged;
	}

	[ComEventInterface(typeof(IVacuumHeatingPreparationAndRecoveryEvents), typeof(IVacuumHeatingPreparationAndRecoveryEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IVacuumHeatingPreparationAndRecoveryEvents_Event
	{
		/// <summary>
		/// This is the only event of the heating preparation and recovery object.
		/// </summary>
		event IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler HeatingPreparationStateChanged;
	}
}
