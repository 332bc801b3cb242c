/*
 * Delegate with the same signature as the needle OnTargetValueChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISNeedleStateControlEvents_OnTargetValueChangedEventHandler([In] enGISNeedleState State);
}
