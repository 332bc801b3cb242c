/*
 * Delegate for a boolean cancellable change, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnCancellableChangedEventHandler([In] bool bValue);

}
