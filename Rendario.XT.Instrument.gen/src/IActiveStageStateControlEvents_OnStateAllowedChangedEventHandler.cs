/*
 * Delegate that receives the enActiveStageState whose allowed status changed.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler([In] enActiveStageState State);

}
