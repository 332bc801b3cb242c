/*
 * Delegate with the same int parameter as _OnSynchronizedChanged on the slicer callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISlicerStateControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
}
