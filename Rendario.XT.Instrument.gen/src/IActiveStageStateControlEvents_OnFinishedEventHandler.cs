/*
 * Parameterless delegate for a finished notification, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnFinishedEventHandler();
}
