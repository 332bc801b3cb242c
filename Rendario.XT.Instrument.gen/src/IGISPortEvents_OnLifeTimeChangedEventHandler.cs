/*
 * Delegate with the same signature as OnLifeTimeChanged, with an int lifetime value.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISPortEvents_OnLifeTimeChangedEventHandler([In] int LifeTime);
}
