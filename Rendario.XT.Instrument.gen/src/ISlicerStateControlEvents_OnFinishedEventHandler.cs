/*
 * Delegate with the same empty signature as OnFinished on the slicer callbacks.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISlicerStateControlEvents_OnFinishedEventHandler();
}
