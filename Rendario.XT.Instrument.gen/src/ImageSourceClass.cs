/*
 * Wraps a COM image source with two native calls. GetImageCopy hands back a PersistableImage
 * interface. GetFilter returns the IImagePipeline component selected by an
 * ImagePipelineComponent_Type value.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using Rendario.XT.Imaging.gen;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("20D68779-6249-4937-B8AA-9EAFA99B566A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ImageSourceClass : IImageSource, ImageSource {
        
        /// <summary>
        /// Late-bound callers reach this through DispId 4. The result is marshaled as an interface
        /// pointer, and a null pointer becomes a null reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PersistableImage GetImageCopy();
        
        /// <summary>
        /// FHidden marks the method as hidden in the type library, so type browsers tend not to
        /// list it. It can still be called from C# like any other member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern IImagePipeline GetFilter([System.Runtime.InteropServices.In()] ImagePipelineComponent_Type FilterType);
    }
}
