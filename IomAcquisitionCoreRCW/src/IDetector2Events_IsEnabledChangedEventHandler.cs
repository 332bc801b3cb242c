/*
 * Handler type for enabled-flag change notifications, receiving the new flag.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComVisible(false)]
	public delegate void IDetector2Events_IsEnabledChangedEventHandler([In] bool IsEnabled);
}
