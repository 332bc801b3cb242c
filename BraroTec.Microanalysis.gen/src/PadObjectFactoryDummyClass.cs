/*
 * Exposes the same IPadObjectFactory signatures as PadObjectFactoryClass, but binds a different
 * class Guid and carries no TypeLibType FCanCreate flag. Every member is an extern InternalCall
 * forwarded by the runtime to the COM object. Each takes IMaImage interface pointers and returns
 * rich-image or preview interface pointers.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PadObjectFactoryDummyClass._PadObjectFactoryDummy._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PadObjectFactoryDummy. The class object is referenced through COM with CLSID {b1516a7a-2baa-40f6-8b95-a96ec96afcf7}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("B1516A7A-2BAA-40F6-8B95-A96EC96AFCF7")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PadObjectFactoryDummyClass :
        IPadObjectFactory,
        PadObjectFactoryDummy
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPadObjectFactory
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadRichImage CreateRichImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inData);
        
        /// <summary>
        /// Same signature and marshalling as PadObjectFactoryClass.CreateImagePreview. Which
        /// implementation answers depends on the COM class bound by this wrapper's Guid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadImagePreview CreateImagePreview([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inData);
        
        /// <summary>
        /// Takes two IMaImage pointers, blended first and composite second, and returns an
        /// IPadImagesPreview interface pointer. Failing HRESULTs surface as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPadImagesPreview CreateImagesPreview([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage InBlendedImage, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage InCompositeImage);
    }
}
