/*
 * A delegate with the meters-based parameters of IntensityFocusChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComVisible(false)]
	public delegate void IStemFocus3Events_IntensityFocusChangedEventHandler([In] double focusInMeters, [In] double defocusInMeters);
}
