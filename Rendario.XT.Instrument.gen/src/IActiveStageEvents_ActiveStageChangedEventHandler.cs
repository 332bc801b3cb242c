/*
 * Delegate for active stage changes, receiving a StageType; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageEvents_ActiveStageChangedEventHandler(StageType stage);
}
