/*
 * Declares a COM factory for the parameter and configuration objects used with the quant engine.
 * It produces renderer parameters, engine parameters tied to a resolution, coloring and
 * coloring-analysis configs, and renderer configs. It also offers three separate ways to obtain an
 * engine config. Every product is returned as a COM interface pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("8F057B72-CC60-45D5-8B66-6216547D1BAE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineParametersFactory
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantRendererParameters CreateRendererParameters();

        /// <summary>
        /// Of all the products here, only the engine parameters depend on a resolution, passed in
        /// as MaResolution.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineBoundParameters CreateEngineParameters([In] MaResolution Resolution);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantColoringConfig CreateColoringConfig();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantColoringAnalysisConfig CreateColoringAnalysisConfig();

        /// <summary>
        /// The renderer config is built from an ISegmentation passed as an interface pointer, just
        /// as CreateEngineConfig is below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantRendererConfig CreateRendererConfig([In][MarshalAs(UnmanagedType.Interface)] ISegmentation inSegmentation);

        /// <summary>
        /// Three calls return IQuantEngineConfig: this one builds it from a segmentation, while
        /// CreateEngineRegularConfig and CreateEngineHfsConfig take no input.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineConfig CreateEngineConfig([In][MarshalAs(UnmanagedType.Interface)] ISegmentation inSegmentation);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineConfig CreateEngineRegularConfig();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IQuantEngineConfig CreateEngineHfsConfig();

    }
}
