/*
 * Declares the dispatch-only event interface through which a manual loader reports each change of
 * its enManualLoaderState, together with the managed delegate of the same signature for
 * subscribers.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.Guid("68BF979F-BDAA-4FDD-ABFE-60644A2CAF5E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IManualLoaderEvents {
        
        [System.Runtime.InteropServices.DispId(1)]
        void OnStateChanged([System.Runtime.InteropServices.In()] enManualLoaderState State);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM exports; its single parameter mirrors
    /// OnStateChanged at DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManualLoaderEvents_OnStateChangedEventHandler([System.Runtime.InteropServices.In()] enManualLoaderState State);
}
