/*
 * Delegate with the same parameter list as IStringItemEvents.OnControllableChanged, hidden from
 * COM.
 */
namespace Rendario.XT.Common.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IStringItemEvents_OnControllableChangedEventHandler([In] bool Controllable);
}
