/*
 * Declares the creatable COM types of the vacuum library. Each interface is ComImport with a
 * CoClass attribute, so C# code can write new Gauge() and get an instance of GaugeClass. That
 * object is then used through the property interface and the events interface that each of these
 * interfaces inherits.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
	/// <summary>
	/// The Guid is the interface id the runtime uses when it queries the object, and the CoClass
	/// type decides which class new builds.
	/// </summary>
	[ComImport, Guid("6DCF23EF-F906-473E-95C2-BC4F09A5177C"), CoClass(typeof(GaugeClass))]
	public interface Gauge : IGauge, IGaugeEvents_Event
	{
	}

	[ComImport, Guid("D74A882C-D6AA-44E3-8FAF-A33F6828001A"), CoClass(typeof(CoVacuumChamberClass))]
	public interface CoVacuumChamber : IVacuumChamber, IVacuumChamberEvents_Event
	{
	}

	[ComImport, Guid("FDBF73E8-ECFA-478F-B22E-653CE6F06FBB"), CoClass(typeof(coAirlockPumpClass))]
	public interface coAirlockPump : IAirlockPump, IAirlockPumpEvents_Event
	{
	}

	[ComImport, Guid("6F6C033B-3AC1-4407-BD74-61BAF959FC3A"), CoClass(typeof(coBufferCycleClass))]
	public interface coBufferCycle : IBufferCycle, IBufferCycleEvents_Event
	{
	}

	[ComImport, Guid("AD0A6816-E736-4CEC-B03E-BAF1F06F4A59"), CoClass(typeof(coCryoCycleClass))]
	public interface coCryoCycle : ICryoCycle, ICryoCycleEvents_Event
	{
	}

	[ComImport, Guid("3B490C89-EB36-44C1-8B76-7BEB9CC4169D"), CoClass(typeof(coDewarClass))]
	public interface coDewar : IDewar, IDewarEvents_Event
	{
	}

	[ComImport, Guid("4CB8FC50-BA4C-4A60-BDD4-3E1D8E57D103"), CoClass(typeof(coVacuum2Class))]
	public interface coVacuum2 : IVacuum2, IVacuum2Events_Event
	{
	}

	/// <summary>
	/// Vacuum3 pairs IVacuum3 with the IVacuum2 event interface, so its events are those declared
	/// for IVacuum2Events.
	/// </summary>
	[ComImport, Guid("B3C73F20-6C5B-4D27-B9A8-BDF31321F8E2"), CoClass(typeof(Vacuum3Class))]
	public interface Vacuum3 : IVacuum3, IVacuum2Events_Event
	{
	}

	[ComImport, Guid("AAFA8182-E55C-48F8-9850-B0B822F992F7"), CoClass(typeof(VacuumChamber2Class))]
	public interface VacuumChamber2 : IVacuumChamber2, IVacuumChamber2Events_Event
	{
	}

	[ComImport, Guid("95554AC7-FDD8-46FB-BC9C-3ADCF1C4AB57"), CoClass(typeof(VacuumClass))]
	public interface Vacuum : IVacuum, IVacuumEvents_Event
	{
	}

	[ComImport, Guid("65DDE910-4DF9-4441-BA15-08C7CE3A729A"), CoClass(typeof(VacuumHeatingPreparationAndRecoveryClass))]
	public interface VacuumHeatingPreparationAndRecovery : IVacuumHeatingPreparationAndRecovery, IVacuumHeatingPreparationAndRecoveryEvents_Event
	{
	}
}
