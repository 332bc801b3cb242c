/*
 * Delegate with the same error-code int parameter as OnError on the shape callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpecimenShapeStateControlEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.Error)] int Error);
}
