/*
 * Returns a copy of the current image as a PersistableImage and, through a hidden member, the
 * image pipeline component of a requested type.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("00A74075-BC17-4A80-AA4C-FA688DA17108")]
    [TypeLibType(((short)(4160)))]
    public interface IImageSource
    {
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PersistableImage GetImageCopy();
        
        /// <summary>
        /// TypeLibFunc 64 marks GetFilter as hidden in the type library, so browsing tools omit it;
        /// it remains callable.
        /// </summary>
        [DispId(5)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.XT.Imaging.gen.IImagePipeline GetFilter(
                    [In()] Rendario.XT.Imaging.gen.ImagePipelineComponent_Type FilterType);
    }
}
