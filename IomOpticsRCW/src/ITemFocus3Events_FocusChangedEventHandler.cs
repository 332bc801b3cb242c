/*
 * A delegate with the meters-based parameters of ITemFocus3Events.FocusChanged; it is hidden from
 * COM.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComVisible(false)]
	public delegate void ITemFocus3Events_FocusChangedEventHandler([In] double focusInMeters, [In] double defocusInMeters);
}
