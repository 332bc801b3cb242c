/*
 * Delegate that receives the enActiveStageState whose disallowed status changed.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler([In] enActiveStageState State);

}
