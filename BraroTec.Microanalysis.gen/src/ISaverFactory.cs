/*
 * Creates, through COM, a saver for one of three kinds of results: gross count, quant or Eds. Each
 * saver is built from a path passed as a BSTR. The returned interface pointer is wrapped in the
 * declared .NET type.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("CE5F2DDB-F23F-4D59-BB23-E971FD6A2887")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISaverFactory
    {
        /// <summary>
        /// inPath is copied into a BSTR for the call, and the native side decides what form the
        /// path must take.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GrossCountEngineExdirSaver CreateGrossCountExdirSaver(
            [In, MarshalAs(UnmanagedType.BStr)]
            string inPath);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        QuantEngineExdirSaver CreateQuantExdirSaver(
            [In, MarshalAs(UnmanagedType.BStr)]
            string inPath);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EdsExdirSaver CreateEdsExdirSaver(
            [In, MarshalAs(UnmanagedType.BStr)]
            string inPath);
    }
}
