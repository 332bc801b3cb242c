/*
 * Handler type with no arguments, for the allowed named positions change event.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IMultiPositionRetractableDeviceEvents_OnAllowedNamedPositionsChangedEventHandler();
}
