/*
 * Delegate for a boolean abortable change; ComVisible(false) hides it from COM clients.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnAbortableChangedEventHandler([In] bool bValue);

}
