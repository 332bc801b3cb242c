/*
 * Pairs each IOM device interface with its event interface and the class that new creates, as
 * Prism does with PrismClass. Version numbers in a pairing do not always match the type name, so
 * read the declared interfaces rather than the name.
 */
using System;
using System.Runtime.InteropServices;

namespace IOM
{
	[ComImport, Guid("B14801C9-E24D-40E2-945E-30172DE8B134"), CoClass(typeof(PrismClass))]
	public interface Prism : IPrism, IPrismEvents_Event
	{
	}

	[ComImport, Guid("C1135FEE-8640-42FE-9512-C57E27A33998"), CoClass(typeof(StaticEnergyShiftClass))]
	public interface StaticEnergyShift : IStaticEnergyShift, IStaticEnergyShiftEvents_Event
	{
	}

	[ComImport, Guid("E6E986B9-A3C7-472D-BD75-C4FCC03DAC21"), CoClass(typeof(EnergyFilterClass))]
	public interface EnergyFilter : IEnergyFilter, _IEnergyFilterEvents_Event
	{
	}

	/// <summary>
	/// Declares no event interface, so energyShift references expose no events.
	/// </summary>
	[ComImport, Guid("816705A1-8BD6-40B2-9D87-07E327050E8C"), CoClass(typeof(energyShiftClass))]
	public interface energyShift : IEnergyShift
	{
	}

	[ComImport, Guid("419D56FD-74B6-42F8-9E0C-431C166F7C02"), CoClass(typeof(EnergyFilter3Class))]
	public interface EnergyFilter3 : IEnergyFilter3, IEnergyFilterEvents4_Event
	{
	}

	[ComImport, Guid("489A561D-044C-472C-B9CE-5D526C316316"), CoClass(typeof(EnergyFilterShutteringClass))]
	public interface EnergyFilterShuttering : IEnergyFilterShuttering, IEnergyFilterShutteringEvents_Event
	{
	}

	/// <summary>
	/// EnergyFilterSlit2 exposes IEnergyFilterSlit4 with the version 3 slit events.
	/// </summary>
	[ComImport, Guid("9985B641-0177-436C-855B-D59DF570AF14"), CoClass(typeof(EnergyFilterSlit2Class))]
	public interface EnergyFilterSlit2 : IEnergyFilterSlit4, IEnergyFilterSlitEvents3_Event
	{
	}

	/// <summary>
	/// Same interfaces as EnergyFilter3 but creates EnergyFilter2Class.
	/// </summary>
	[ComImport, Guid("CB0AF991-9109-4C07-AE55-93F079E6B669"), CoClass(typeof(EnergyFilter2Class))]
	public interface EnergyFilter2 : IEnergyFilter3, IEnergyFilterEvents4_Event
	{
	}
}
