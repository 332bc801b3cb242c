/*
 * Delegate mirroring IScanningEvents.OnResolutionControllableChanged, with the same int argument,
 * hidden from COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IScanningEvents_OnResolutionControllableChangedEventHandler([In] int ResolutionControllable);
}
