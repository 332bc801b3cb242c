/*
 * Gives each of six classes a COM interface that CoClass links to it, so new SuperXDetector() or
 * new EdxTask() in C# creates the class and returns it typed as the interface. Each interface
 * combines the main interface with an event interface, so one reference reaches both the members
 * and the events.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	[ComImport, Guid("7D95BE72-8C9F-43B6-87EA-A6642765ACBF"), CoClass(typeof(SuperXDetectorClass))]
	public interface SuperXDetector : ISuperXDetector, ISuperXDetectorEvents_Event
	{
	}

	[ComImport, Guid("6061D6BB-6D48-40A1-8DF9-D04F080DA41D"), CoClass(typeof(SuperXGunLensIntensityLimiterClass))]
	public interface SuperXGunLensIntensityLimiter : ISuperXGunLensIntensityLimiter, ISuperXGunLensIntensityLimiterEvents_Event
	{
	}

	[ComImport, Guid("1240AE61-94B6-4D01-B08C-468408BA56D5"), CoClass(typeof(SuperXShutterClass))]
	public interface SuperXShutter : ISuperXShutter, ISuperXShutterEvents_Event
	{
	}

	[ComImport, Guid("4EF04BCD-9B11-4712-94D3-1F24665F7A93"), CoClass(typeof(SuperXTemperatureControlClass))]
	public interface SuperXTemperatureControl : ISuperXTemperatureControl, ISuperXTemperatureControlEvents_Event
	{
	}

	/// <summary>
	/// EdxDetector2 uses this namespace's IDetector2Events_Event, so its events take the delegates
	/// declared in this namespace.
	/// </summary>
	[ComImport, Guid("50872FE1-5F59-42D0-8A61-4E3C6576BC85"), CoClass(typeof(EdxDetector2Class))]
	public interface EdxDetector2 : IEdxDetector2, IDetector2Events_Event
	{
	}

	[ComImport, Guid("2CD8AF37-CFDC-4BA5-AF42-5478428F8575"), CoClass(typeof(EdxTaskClass))]
	public interface EdxTask : IEdxTask, IEdxTaskEvents_Event
	{
	}
}
