/*
 * Delegate for the synchronized event; its int argument mirrors the event's int parameter.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler([In] int Value);

}
