/*
 * Handler type whose signature mirrors TemperatureStateChanged; ComVisible(false) keeps it out of
 * COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IOperationalTemperatureEvents_TemperatureStateChangedEventHandler([In] TemperatureState TemperatureState);
}
