/*
 * Delegate with the same slicer state parameter as OnTargetValueChanged on the slicer callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISlicerStateControlEvents_OnTargetValueChangedEventHandler([In] enSlicerControllerState State);
}
