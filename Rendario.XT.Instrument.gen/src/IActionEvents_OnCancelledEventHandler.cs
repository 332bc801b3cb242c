/*
 * Parameterless delegate for a cancelled notification, hidden from COM clients.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnCancelledEventHandler();
}
