/*
 * Delegate mirroring IScanningEvents.OnScanPatternStateChanged; ComVisible(false) keeps it out of
 * COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IScanningEvents_OnScanPatternStateChangedEventHandler([In] enBeamScanPatternState State);
}
