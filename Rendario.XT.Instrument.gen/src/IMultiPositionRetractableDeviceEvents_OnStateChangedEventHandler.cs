/*
 * Handler type for the device state event, receiving the new MultiPositionRetractableDeviceState
 * value.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IMultiPositionRetractableDeviceEvents_OnStateChangedEventHandler([In] Rendario.XT.Instrument.gen.MultiPositionRetractableDeviceState State);
}
