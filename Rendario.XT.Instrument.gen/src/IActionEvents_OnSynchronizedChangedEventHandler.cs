/*
 * Delegate for a boolean synchronized change, hidden from COM clients.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnSynchronizedChangedEventHandler([In] bool bValue);

}
