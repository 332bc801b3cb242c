/*
 * Delegate whose single bool parameter mirrors ISegmentEvents.OnEnableChanged, kept out of COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISegmentEvents_OnEnableChangedEventHandler([In] bool Enable);
}
