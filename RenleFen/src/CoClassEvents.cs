/*
 * These partial class parts add the event members of the vacuum, gauge, airlock, cycle, dewar and
 * heating wrapper classes. Each event is virtual extern, so it has no accessor bodies here, and
 * each is typed by a delegate named after a source interface and one of its methods. Several
 * classes reuse another interface's delegates instead of having their own.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
	public partial class GaugeClass
	{
		/// <summary>
		/// Gauge and vacuum chamber both have StateChanged and PressureChanged, but the delegate
		/// types differ, so a delegate instance made for one cannot be added to the other's event.
		/// </summary>
		public virtual extern event IGaugeEvents_StateChangedEventHandler StateChanged;
		public virtual extern event IGaugeEvents_PressureChangedEventHandler PressureChanged;
	}

	public partial class CoVacuumChamberClass
	{
		public virtual extern event IVacuumChamberEvents_StateChangedEventHandler StateChanged;
		public virtual extern event IVacuumChamberEvents_PressureChangedEventHandler PressureChanged;
	}

	public partial class coAirlockPumpClass
	{
		/// <summary>
		/// The airlock pump exposes a single event.
		/// </summary>
		public virtual extern event IAirlockPumpEvents_StateChangedEventHandler StateChanged;
	}

	public partial class coBufferCycleClass
	{
		public virtual extern event IBufferCycleEvents_StateChangedEventHandler StateChanged;
	}

	public partial class coCryoCycleClass
	{
		public virtual extern event ICryoCycleEvents_CryoRemainingTimeChangedEventHandler CryoRemainingTimeChanged;
		public virtual extern event ICryoCycleEvents_CryoCycleStateChangedEventHandler CryoCycleStateChanged;
		public virtual extern event ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler AutonomousCryoCycleEnabledChanged;
		public virtual extern event ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler AutonomousCryoCycleStateChanged;
		public virtual extern event ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler AutonomousCryoCycleCountdownTimeChanged;
	}

	public partial class coDewarClass
	{
		/// <summary>
		/// Both dewar events are typed by delegates named after IDewarEvents methods.
		/// </summary>
		public virtual extern event IDewarEvents_OnRefrigerantLevelChangedEventHandler OnRefrigerantLevelChanged;
		public virtual extern event IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler OnRefrigerantLevelStatusChanged;
	}

	public partial class coVacuum2Class
	{
		public virtual extern event IVacuum2Events_StateChangedEventHandler StateChanged;
		public virtual extern event IVacuum2Events_ColumnValvesStateChangedEventHandler ColumnValvesStateChanged;
		public virtual extern event IVacuum2Events_VacuumErrorOccurredEventHandler VacuumErrorOccurred;
	}

	public partial class Vacuum3Class
	{
		/// <summary>
		/// Vacuum3Class uses the IVacuum2Events delegates, so it has the same three events with the
		/// same types as coVacuum2Class.
		/// </summary>
		public virtual extern event IVacuum2Events_StateChangedEventHandler StateChanged;
		public virtual extern event IVacuum2Events_ColumnValvesStateChangedEventHandler ColumnValvesStateChanged;
		public virtual extern event IVacuum2Events_VacuumErrorOccurredEventHandler VacuumErrorOccurred;
	}

	public partial class VacuumChamber2Class
	{
		/// <summary>
		/// This uses IVacuumChamber2Events delegates, not those of IVacuumChamberEvents, so
		/// handlers created for CoVacuumChamberClass do not carry over as delegate instances.
		/// </summary>
		public virtual extern event IVacuumChamber2Events_StateChangedEventHandler StateChanged;
		public virtual extern event IVacuumChamber2Events_PressureChangedEventHandler PressureChanged;
	}

	public partial class VacuumClass
	{
		/// <summary>
		/// VacuumClass has its own IVacuumEvents delegates for its vacuum events, which are
		/// distinct types from the IVacuum2Events ones.
		/// </summary>
		public virtual extern event IVacuumEvents_StateChangedEventHandler StateChanged;
		public virtual extern event IVacuumEvents_ColumnValvesStateChangedEventHandler ColumnValvesStateChanged;
		public virtual extern event IVacuumEvents_BufferCycleStateChangedEventHandler BufferCycleStateChanged;
		public virtual extern event IVacuumEvents_AirlockTMPStateChangedEventHandler AirlockTMPStateChanged;
		public virtual extern event IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler RemainingAirlockPumpTimeChanged;
		public virtual extern event IVacuumEvents_VacuumErrorOccurredEventHandler VacuumErrorOccurred;
		public virtual extern event IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler SupportExtendedHolderInsertionsChanged;
		/// <summary>
		/// These five cryo events use the ICryoCycleEvents delegates exactly as coCryoCycleClass
		/// does, so one handler delegate can subscribe to either class.
		/// </summary>
		public virtual extern event ICryoCycleEvents_CryoRemainingTimeChangedEventHandler CryoRemainingTimeChanged;
		public virtual extern event ICryoCycleEvents_CryoCycleStateChangedEventHandler CryoCycleStateChanged;
		public virtual extern event ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler AutonomousCryoCycleEnabledChanged;
		public virtual extern event ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler AutonomousCryoCycleStateChanged;
		public virtual extern event ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler AutonomousCryoCycleCountdownTimeChanged;
	}

	public partial class VacuumHeatingPreparationAndRecoveryClass
	{
		/// <summary>
		/// This class exposes a single heating-preparation event.
		/// </summary>
		public virtual extern event IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler HeatingPreparationStateChanged;
	}
}
