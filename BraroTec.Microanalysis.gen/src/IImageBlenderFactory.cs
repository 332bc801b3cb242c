/*
 * Declares a COM factory for IImageBlender objects with two ways to size them. One takes a single
 * resolution. The other takes separate resolutions for the SEM image, the composite image and the
 * blended output.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("0684B56C-C437-46E6-B9AF-CDE52A9DCC65"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IImageBlenderFactory {

        /// <summary>
        /// Sizes the blender with one resolution and applies no separate scaling inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IImageBlender CreateImageBlender(
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution Resolution);
        
        /// <summary>
        /// Takes three resolutions in the order SEM, composite, blended. All three have the same
        /// type, so swapping two arguments still compiles and only the native side could notice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IImageBlender CreateImageBlenderWithScaling(
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution SemImageResolution, 
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution CompositeImageResolution, 
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution BlendedImageResolution);
    }
}
