/*
 * Declares a COM factory for IMaImage objects, created either empty or preloaded with bytes. Both
 * kinds are sized by a resolution and a pixel format.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("EC573651-F743-48C1-9924-699173DFEDB8"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IMaImageFactory {

        /// <summary>
        /// Builds the image from its resolution and format alone. Its contents can be written
        /// afterwards with IMaImage.CopyDataFrom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IMaImage CreateImage(
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution Resolution, 
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaPixelFormat PixelFormat);

        /// <summary>
        /// Takes the same inputs as CreateImage, plus inData marshalled in only as a SAFEARRAY of
        /// VT_UI1. Nothing on the managed side checks that the byte count fits the given resolution
        /// and pixel format before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IMaImage CreateImageWithData(
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution Resolution, 
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaPixelFormat PixelFormat, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inData);
    }
}
