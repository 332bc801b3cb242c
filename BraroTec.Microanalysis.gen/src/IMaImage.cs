/*
 * Declares a COM interface over a native image that exposes its pixels as byte arrays and reports
 * its pixel format and resolution. Pixel bytes cross the boundary as SAFEARRAYs of VT_UI1 in three
 * ways: GetDataCopy returns a new array, CopyDataTo fills a caller-supplied buffer, and
 * CopyDataFrom reads a caller's array.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("82A4EBDA-9E74-41B6-9DAA-76DD19571BA7"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IMaImage {

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)]
        byte[] GetDataCopy();

        /// <summary>
        /// The array is marked In and Out, so the caller's buffer is passed to native code and what
        /// native code writes is marshalled back into it. The uint result is reported separately
        /// from the buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint CopyDataTo(
                    [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inOutBuffer);

        /// <summary>
        /// In only: bytes flow toward the image and nothing is written back into inData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyDataFrom(
                    [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inData);
    
        /// <summary>
        /// Getter only. The format and resolution are fixed by whoever created the image, for
        /// example through IMaImageFactory.
        /// </summary>
        MaPixelFormat PixelFormat { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        MaResolution Resolution { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }
}
