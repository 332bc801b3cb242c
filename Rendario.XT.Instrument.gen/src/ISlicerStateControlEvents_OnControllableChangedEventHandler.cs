/*
 * Delegate with the same bool parameter as OnControllableChanged on the slicer callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISlicerStateControlEvents_OnControllableChangedEventHandler([In] bool Value);
}
