/*
 * Handler type for the nozzle state event, receiving the new MultiGisNozzleState value.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler([In] Rendario.XT.Instrument.gen.MultiGisNozzleState State);
}
