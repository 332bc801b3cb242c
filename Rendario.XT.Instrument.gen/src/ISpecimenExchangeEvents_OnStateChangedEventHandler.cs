/*
 * Delegate with the same SpecimenExchangeState parameter as OnStateChanged.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenExchangeEvents_OnStateChangedEventHandler([In] SpecimenExchangeState State);
}
