/*
 * Declares a COM interface, called through IUnknown vtable slots, that adds two members to
 * IEdsColoringEngineImages: a lookup of one element's image and a read-only coloring
 * configuration.
 */
namespace BraroTec.Microanalysis.gen {
    using System;
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E5675622-E29A-11ED-B5EA-0242AC120002")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGrossCountEngineImages : BraroTec.Microanalysis.gen.IEdsColoringEngineImages {
        
        /// <summary>
        /// Looks up the image by atomic number and line family. The image comes back as the return
        /// value and its metadata through the out parameter, both as COM interface pointers, so one
        /// call yields both. A failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IMaImage GetElementImage(
                    [System.Runtime.InteropServices.In()] uint AtomicNumber, 
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.EdsLineFamily LineFamily, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BraroTec.Microanalysis.gen.IGrossCountElementImageMetadata Metadata);
    
        /// <summary>
        /// Getter only: callers can read the coloring configuration through this interface but
        /// cannot replace it.
        /// </summary>
        IGrossCountColoringConfig ColoringConfig { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }
}
