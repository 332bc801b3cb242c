/*
 * Declares a COM factory that creates four objects: bound engine parameters, a coloring config, a
 * renderer config and an engine config. Only the parameters call takes input. The three config
 * creators take no arguments, so their starting values come from the native side. Each result
 * comes back as a COM interface pointer.
 */
namespace BraroTec.Microanalysis.gen {
    using System;
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.Guid("ECA7FD78-6B45-4F0F-B495-934FCA4A41F7")]
    public interface IGrossCountEngineParametersFactory {
        
        /// <summary>
        /// Both arguments go in by value. Binning is a byte, so a binning above 255 cannot be
        /// expressed. The result is typed as bound parameters and is built from these two inputs
        /// alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IGrossCountEngineBoundParameters CreateEngineParameters(
                    [System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.MaResolution Resolution, 
                    [System.Runtime.InteropServices.In()] byte Binning);
        
        /// <summary>
        /// The returned type is the same as that of the ColoringConfig property on
        /// IGrossCountEngineImages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IGrossCountColoringConfig CreateColoringConfig();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IGrossCountRendererConfig CreateRendererConfig();
        
        /// <summary>
        /// Declaration order here sets the vtable slot each call goes through. Reordering these
        /// methods would send calls to the wrong native method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IGrossCountEngineConfig CreateEngineConfig();
    }
}
