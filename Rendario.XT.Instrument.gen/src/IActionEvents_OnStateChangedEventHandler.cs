/*
 * Delegate that carries the new enActionState from the common library.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnStateChangedEventHandler([In] enActionState enValue);

}
