/*
 * Delegate for a boolean abortable change, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnAbortableChangedEventHandler([In] bool Value);

}
