/*
 * Links each COM interface to its class through CoClass, so C# code can write new Detector2() or
 * new Task() and get a Detector2Class or TaskClass typed as the interface.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport, Guid("ACF5A3E5-D67C-47E7-B583-6241FF68DB8D"), CoClass(typeof(Detector2Class))]
	public interface Detector2 : IDetector2, IDetector2Events_Event
	{
	}

	[ComImport, Guid("91C6BB9E-B96F-4767-BC45-9E6D6B7F82AB"), CoClass(typeof(TaskClass))]
	public interface Task : ITask
	{
	}
}
