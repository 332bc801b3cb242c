/*
 * Delegate with the same signature as OnPositionLimitsLogicalChanged; ComVisible(false) hides it
 * from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsLogicalChangedEventHandler([In] double minimumPosition, [In] double maximumPosition);
}
