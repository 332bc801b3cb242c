/*
 * Delegate mirroring ISegmentEvents.OnPolarityChanged with its enPolarity argument, kept out of
 * COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISegmentEvents_OnPolarityChangedEventHandler([In] enPolarity Polarity);
}
