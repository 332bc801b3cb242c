/*
 * Delegate that carries the new timeout as a double, not visible to COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnTimeoutChangedEventHandler([In] double dNewTimeOut);

}
