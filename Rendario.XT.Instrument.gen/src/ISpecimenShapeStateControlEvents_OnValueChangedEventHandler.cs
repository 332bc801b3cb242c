/*
 * Delegate with the same shape type parameter as OnValueChanged on the shape callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenShapeStateControlEvents_OnValueChangedEventHandler([In] enSpecimenShapeType State);
}
