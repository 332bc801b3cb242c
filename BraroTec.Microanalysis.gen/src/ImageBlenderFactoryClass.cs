/*
 * Declares the creatable COM class behind the image blender factory. Constructing it with new
 * activates the native object by its GUID, and each extern method forwards the call through the
 * COM interface to that object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("5124974C-4994-4407-B35C-471ACEB02699")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ImageBlenderFactoryClass
        : IImageBlenderFactory, ImageBlenderFactory
    {
        /// <summary>
        /// This returns an IImageBlender for one MaResolution, while the scaling variant takes
        /// separate SemImageResolution, CompositeImageResolution and BlendedImageResolution values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IImageBlender CreateImageBlender(
            [In] MaResolution Resolution);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IImageBlender CreateImageBlenderWithScaling(
            [In] MaResolution SemImageResolution,
            [In] MaResolution CompositeImageResolution,
            [In] MaResolution BlendedImageResolution);
    }
}
