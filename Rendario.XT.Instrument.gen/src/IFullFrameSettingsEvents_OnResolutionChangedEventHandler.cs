/*
 * Delegate with the same signature as OnResolutionChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IFullFrameSettingsEvents_OnResolutionChangedEventHandler([In] int Width, [In] int Height, [In] int Depth);
}
