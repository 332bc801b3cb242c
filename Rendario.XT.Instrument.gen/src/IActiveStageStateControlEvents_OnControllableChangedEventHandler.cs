/*
 * Delegate for a boolean controllable change, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnControllableChangedEventHandler([In] bool Value);

}
