/*
 * Declares a COM class whose two methods run inside the native object. GetImageBuffer returns an
 * IRawImage2 for an acquisition channel and a scan connection index. UpdateImageBuffer takes only
 * the scan connection index.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Creating this class with new asks COM for the object registered under this CLSID.
    /// ClassInterfaceType.None means no class interface is generated, so calls are routed through
    /// the interfaces it lists.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DA7D0099-9AD3-4056-A4EE-29D68FE8F0F1")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ImageSimulatorClass : IImageSimulator, ImageSimulator {
        
        /// <summary>
        /// The returned interface pointer is wrapped for managed use, and both ints are passed in
        /// only. A failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.IRawImage2 GetImageBuffer([System.Runtime.InteropServices.In()] int nAcquisitionChannel, [System.Runtime.InteropServices.In()] int nScanConnectionIndex);
        
        /// <summary>
        /// Takes only the scan connection index and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void UpdateImageBuffer([System.Runtime.InteropServices.In()] int nScanConnectionIndex);
    }
}
