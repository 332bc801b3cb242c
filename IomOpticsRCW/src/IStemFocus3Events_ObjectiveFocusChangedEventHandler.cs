/*
 * A delegate with the meters-based parameters of ObjectiveFocusChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComVisible(false)]
	public delegate void IStemFocus3Events_ObjectiveFocusChangedEventHandler([In] double focusInMeters, [In] double defocusInMeters);
}
