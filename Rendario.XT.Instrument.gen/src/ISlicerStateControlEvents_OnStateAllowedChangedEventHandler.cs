/*
 * Delegate with the same slicer state parameter as OnStateAllowedChanged on the slicer callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISlicerStateControlEvents_OnStateAllowedChangedEventHandler([In] enSlicerControllerState State);
}
