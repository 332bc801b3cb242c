/*
 * Parameterless handler type matching CloseVacuumSealFailed; ComVisible(false) keeps it out of
 * COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IInsertableDeviceWarningEvents_CloseVacuumSealFailedEventHandler();
}
