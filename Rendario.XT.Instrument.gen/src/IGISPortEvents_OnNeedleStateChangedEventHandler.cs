/*
 * Delegate with the same signature as OnNeedleStateChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISPortEvents_OnNeedleStateChangedEventHandler([In] enGISNeedleState State);
}
