/*
 * Parameterless handler type matching TransferSizeIsKnown; ComVisible(false) keeps it out of COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IJobProgressEvents_TransferSizeIsKnownEventHandler();
}
