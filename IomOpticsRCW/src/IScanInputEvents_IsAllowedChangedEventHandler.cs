/*
 * A delegate with the same bool parameter as IScanInputEvents.IsAllowedChanged; it is hidden from
 * COM.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComVisible(false)]
	public delegate void IScanInputEvents_IsAllowedChangedEventHandler([In] bool allowed);
}
