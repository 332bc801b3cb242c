/*
 * Declares the managed handler type for DockedStateChanged, which receives an enDockingState
 * value.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDockingEvents_DockedStateChangedEventHandler([In, ComAliasName("IomSampleLoaderRCW.enDockingState")] enDockingState State);
}
