/*
 * Delegate that receives the new current enActiveStageState, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnValueChangedEventHandler([In] enActiveStageState State);

}
