/*
 * Delegate with the same empty signature as OnSelectSampleType.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler();
}
