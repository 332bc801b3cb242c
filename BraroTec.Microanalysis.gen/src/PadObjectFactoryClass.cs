/*
 * Creatable COM wrapper (TypeLibType FCanCreate): constructing it with new makes the runtime
 * create the COM object registered under this Guid. Its extern InternalCall methods forward to
 * IPadObjectFactory. Each method takes IMaImage interface pointers and returns an interface
 * pointer to the produced type, either IPadRichImage, IPadImagePreview or IPadImagesPreview.
 * Images therefore flow in as COM objects and come back as runtime callable wrappers.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PadObjectFactoryClass._PadObjectFactory._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PadObjectFactory. The class object is referenced through COM with CLSID {cf2e0920-7742-478d-ba0f-c0f44be7c4f2}.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("CF2E0920-7742-478D-BA0F-C0F44BE7C4F2")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PadObjectFactoryClass :
        IPadObjectFactory,
        PadObjectFactory
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPadObjectFactory
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadRichImage CreateRichImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inData);
        
        /// <summary>
        /// Takes a single image, like CreateRichImage, but yields an IPadImagePreview. The returned
        /// pointer is wrapped by the interop layer before the caller sees it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadImagePreview CreateImagePreview([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inData);
        
        /// <summary>
        /// This is the only factory method with two inputs. InBlendedImage and InCompositeImage go
        /// in that order as separate interface pointers, so swapping the arguments still compiles
        /// but hands each image to the wrong slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadImagesPreview CreateImagesPreview([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage InBlendedImage, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage InCompositeImage);
    }
}
