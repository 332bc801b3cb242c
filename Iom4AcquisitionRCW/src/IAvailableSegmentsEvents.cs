/*
 * Declares a parameterless delegate for the available-segments-changed notification, hidden from
 * COM.
 */
namespace Iom4AcquisitionRCW
{
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public delegate void IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler();
}
