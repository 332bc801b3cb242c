/*
 * Combines calibration methods and events in one interface; the CoClass attribute lets new
 * Calibrations() create a CalibrationsClass.
 */
using System;
using System.Runtime.InteropServices;

namespace CalGetterRCW
{
	[ComImport, Guid("A69017B4-DB20-4523-A2B1-500C98539B06"), CoClass(typeof(CalibrationsClass))]
	public interface Calibrations : ICalibrations, ICalibrationsEvents_Event
	{
	}
}
