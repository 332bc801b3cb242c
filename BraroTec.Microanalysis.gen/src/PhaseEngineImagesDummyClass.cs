/*
 * Declares the same two image lookups as PhaseEngineImagesClass against a different COM class
 * GUID. Each call forwards the index to the COM object and receives the image together with an out
 * metadata interface.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None leaves IPhaseEngineImages and PhaseEngineImagesDummy as the only
    /// ways to call these methods.
    /// </summary>
    [ComImport()]
    [Guid("11ECD05C-E299-11ed-B5EA-0242AC120002")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PhaseEngineImagesDummyClass : IPhaseEngineImages, PhaseEngineImagesDummy
    {
        
        // Method 'GetComponentImage'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IMaImage GetComponentImage(
                        [In()] uint ImageIndex, 
                        [MarshalAs(UnmanagedType.Interface), Out()] out IComponentImageMetadata Metadata);
        
        // Method 'GetPhaseImage'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IMaImage GetPhaseImage(
                        [In()] uint ImageIndex, 
                        [MarshalAs(UnmanagedType.Interface), Out()] out IPhaseImageMetadata Metadata);
    }
}
