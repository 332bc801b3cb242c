/*
 * Delegate with the same signature as the needle OnStateAllowedChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISNeedleStateControlEvents_OnStateAllowedChangedEventHandler([In] enGISNeedleState State);
}
