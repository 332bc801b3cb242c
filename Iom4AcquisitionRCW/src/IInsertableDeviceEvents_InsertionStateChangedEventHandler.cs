/*
 * Managed handler type whose signature mirrors InsertionStateChanged; ComVisible(false) keeps it
 * out of COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IInsertableDeviceEvents_InsertionStateChangedEventHandler([In] InsertionState insertState);
}
