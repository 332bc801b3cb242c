/*
 * Delegate type for handlers that take no arguments and return nothing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITemperatureStageStateControlEvents_OnFinishedEventHandler();
}
