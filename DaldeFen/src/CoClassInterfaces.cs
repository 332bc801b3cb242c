/*
 * Pairs each DaldeFen device interface with its event interface under one COM-imported type. With
 * these, new coSampleManager() creates the class named in CoClass, and one reference reaches both
 * the commands and the events. The Guid is the interface identity the runtime asks the object for.
 * The event half does not always carry the same version number as the command half, so check each
 * pairing before swapping either side.
 */
using System;
using System.Runtime.InteropServices;

namespace DaldeFen
{
	[ComImport, Guid("763946EC-2EB1-4D04-B888-F5D25A732977"), CoClass(typeof(coAutoloader3_1Class))]
	public interface coAutoloader3_1 : IAutoloader3_1, IAutoloaderEvents_Event
	{
	}

	[ComImport, Guid("81C06065-473C-4680-ADC9-0916E5A7F282"), CoClass(typeof(coSampleManagerClass))]
	public interface coSampleManager : ISampleManager, ISampleManagerEvents_Event
	{
	}

	[ComImport, Guid("45C77E15-4BDD-4EC6-B852-9D7AE1153C94"), CoClass(typeof(coTemperatureControl2Class))]
	public interface coTemperatureControl2 : ITemperatureControl2, ITemperatureControl2Events_Event
	{
	}

	[ComImport, Guid("3934A23C-085E-4300-A687-6F1F2884605B"), CoClass(typeof(coTemperatureControl3Class))]
	public interface coTemperatureControl3 : ITemperatureControl3, ITemperatureControl3Events_Event
	{
	}

	/// <summary>
	/// Version 4 of temperature control reuses the version 3 event interface, so handlers typed for
	/// coTemperatureControl3 events attach here unchanged.
	/// </summary>
	[ComImport, Guid("F5644A63-7AF9-4920-B123-B6B6439A4C00"), CoClass(typeof(coTemperatureControl4Class))]
	public interface coTemperatureControl4 : ITemperatureControl4, ITemperatureControl3Events_Event
	{
	}

	/// <summary>
	/// Named without a version, yet it exposes IAutoloader3 and creates coAutoloaderClass.
	/// </summary>
	[ComImport, Guid("5B8455FD-6603-49AF-B471-4B81EC39BDCC"), CoClass(typeof(coAutoloaderClass))]
	public interface coAutoloader : IAutoloader3, IAutoloaderEvents_Event
	{
	}

	[ComImport, Guid("2A86441F-18EB-45EC-AD82-512EAEB58AAA"), CoClass(typeof(coAutoloaderVacuum2Class))]
	public interface coAutoloaderVacuum2 : IAutoloaderVacuum2, IAutoloaderVacuumEvents_Event
	{
	}

	[ComImport, Guid("DAEFDE3B-4337-41D7-8A39-EF67CDE2B585"), CoClass(typeof(coAutoloaderVacuumClass))]
	public interface coAutoloaderVacuum : IAutoloaderVacuum, IAutoloaderVacuumEvents_Event
	{
	}

	[ComImport, Guid("64ADD335-CB51-423E-A8AC-BCD6160FEC90"), CoClass(typeof(coSampleManager2Class))]
	public interface coSampleManager2 : ISampleManager2, ISampleManagerEvents_Event
	{
	}

	[ComImport, Guid("31277E7F-DFBC-4AA6-A9A6-DA91F4BBA974"), CoClass(typeof(coSampleManager3Class))]
	public interface coSampleManager3 : ISampleManager3, ISampleManagerEvents_Event
	{
	}

	/// <summary>
	/// Unlike coSampleManager through coSampleManager3, this one raises the ISampleManagerEvents2
	/// events, which add slot map, stage origin and stage occupation changes.
	/// </summary>
	[ComImport, Guid("C9311C5E-EAB2-451F-8656-1E78D8D59427"), CoClass(typeof(coSampleManager3_1Class))]
	public interface coSampleManager3_1 : ISampleManager3_1, ISampleManagerEvents2_Event
	{
	}
}
