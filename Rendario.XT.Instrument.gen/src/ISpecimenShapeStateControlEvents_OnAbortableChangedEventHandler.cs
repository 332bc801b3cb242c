/*
 * Delegate with the same bool parameter as OnAbortableChanged on the shape callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler([In] bool Value);
}
