/*
 * Delegate for a boolean startable change, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnStartableChangedEventHandler([In] bool bValue);

}
