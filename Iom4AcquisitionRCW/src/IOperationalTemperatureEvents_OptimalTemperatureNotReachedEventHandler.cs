/*
 * Parameterless handler type matching OptimalTemperatureNotReached; ComVisible(false) keeps it out
 * of COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IOperationalTemperatureEvents_OptimalTemperatureNotReachedEventHandler();
}
