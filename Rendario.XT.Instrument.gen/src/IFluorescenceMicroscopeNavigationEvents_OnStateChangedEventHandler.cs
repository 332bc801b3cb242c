/*
 * Delegate with the same signature as OnStateChanged; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IFluorescenceMicroscopeNavigationEvents_OnStateChangedEventHandler([In] FluorescenceMicroscopeNavigationState State);
}
