/*
 * A delegate with the same ScanInput parameter as IScanInputEvents.SelectedScanInputChanged; it is
 * hidden from COM.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComVisible(false)]
	public delegate void IScanInputEvents_SelectedScanInputChangedEventHandler([In] [ComAliasName("IomOpticsRCW.ScanInput")] ScanInput State);
}
