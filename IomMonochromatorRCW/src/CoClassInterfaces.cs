/*
 * Defines the monochromator coclass interfaces: each ComImport interface joins a control interface
 * with its _Event interface, so one reference gives both properties and events. Its CoClass
 * attribute lets C# write new coMonochromator(), which creates a coMonochromatorClass. The Guid is
 * the interface identifier that COM matches against, so changing it breaks the link to the COM
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
	[ComImport, Guid("BC1A19E7-281A-40EB-9289-0482133EC7EE"), CoClass(typeof(coMonochromatorClass))]
	public interface coMonochromator : IMonochromator2, IMonochromatorEvents_Event
	{
	}

	[ComImport, Guid("5EB6ECDB-717F-484D-BF89-71AAD0F900DE"), CoClass(typeof(coMonochromatorExcitationClass))]
	public interface coMonochromatorExcitation : IMonochromatorExcitation, IMonochromatorExcitationEvents_Event
	{
	}

	[ComImport, Guid("F547864E-35A2-4C90-9147-60D42F096AC6"), CoClass(typeof(coMonochromatorPotentialClass))]
	public interface coMonochromatorPotential : IMonochromatorPotential, IMonochromatorPotentialEvents_Event
	{
	}

	[ComImport, Guid("4922AE8D-DBAE-4040-AC64-F7616B6F508F"), CoClass(typeof(coMonochromatorShiftlessCorrectionSettingsClass))]
	public interface coMonochromatorShiftlessCorrectionSettings : IMonochromatorShiftlessCorrectionSettings, IMonochromatorShiftlessCorrectionSettingsEvents_Event
	{
	}

	[ComImport, Guid("572B37E8-BE6E-42FD-9609-261C7F85E7CF"), CoClass(typeof(coLowEnergySpreadClass))]
	public interface coLowEnergySpread : ILowEnergySpread, ILowEnergySpreadEvents_Event
	{
	}

	[ComImport, Guid("BF0A00AA-BE29-446F-9052-032DD2540FA0"), CoClass(typeof(coMonochromatorAlignmentsClass))]
	public interface coMonochromatorAlignments : IMonochromatorAlignments, IMonochromatorAlignmentsEvents_Event
	{
	}
}
