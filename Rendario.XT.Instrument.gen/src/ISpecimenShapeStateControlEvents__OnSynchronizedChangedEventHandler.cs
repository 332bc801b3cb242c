/*
 * Delegate with the same int parameter as _OnSynchronizedChanged on the shape callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
}
