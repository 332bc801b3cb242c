/*
 * Parameterless delegate for a finished notification, not visible to COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IActionEvents_OnFinishedEventHandler();
}
