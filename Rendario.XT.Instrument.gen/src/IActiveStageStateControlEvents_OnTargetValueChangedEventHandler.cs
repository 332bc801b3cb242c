/*
 * Delegate that receives the new target enActiveStageState, not visible to COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnTargetValueChangedEventHandler([In] enActiveStageState State);

}
