/*
 * Delegate whose parameters mirror IScanningEvents.OnResolutionChanged; ComVisible(false) keeps it
 * out of COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IScanningEvents_OnResolutionChangedEventHandler([In] int Width, [In] int Height, [In] int Depth);
}
