/*
 * Handler type for operational-status change notifications, receiving an OperationalStatusInfo.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComVisible(false)]
	public delegate void IOperationalStatusEvents_IsOperationalChangedEventHandler([In] OperationalStatusInfo statusInfo);
}
