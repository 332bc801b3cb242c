/*
 * Delegate that carries an integer percentage for progress changes, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnProgressChangedEventHandler([In] int lPercentage);

}
