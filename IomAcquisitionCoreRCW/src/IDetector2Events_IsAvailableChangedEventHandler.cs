/*
 * Handler type for availability change notifications, receiving the new flag.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComVisible(false)]
	public delegate void IDetector2Events_IsAvailableChangedEventHandler([In] bool IsAvailable);
}
