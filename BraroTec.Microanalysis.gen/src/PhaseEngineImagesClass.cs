/*
 * Binds the COM class with this GUID to a managed type with two methods. One fetches a component
 * image and the other a phase image, each by uint index; both return the image as IMaImage and
 * pass its metadata back through an out interface parameter.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Reachable only through IPhaseEngineImages and PhaseEngineImages, because no class interface
    /// is generated.
    /// </summary>
    [ComImport()]
    [Guid("11ECCD96-E299-11ed-B5EA-0242AC120002")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PhaseEngineImagesClass : IPhaseEngineImages, PhaseEngineImages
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
