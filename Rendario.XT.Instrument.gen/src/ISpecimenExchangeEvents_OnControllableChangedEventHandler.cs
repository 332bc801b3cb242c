/*
 * Delegate with the same int parameter as OnControllableChanged on the specimen exchange
 * callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenExchangeEvents_OnControllableChangedEventHandler([In] int Controllable);
}
