/*
 * Declares a one-method COM interface that produces an IGrossCountEngineDescriptor, the same type
 * IGrossCountEngineSaver accepts.
 */
namespace BraroTec.Microanalysis.gen {
    using System;
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("F86BD0D4-1511-4E0C-A5E6-EC1C50E2D6BF")]
    public interface IGrossCountEngineLoader {
        
        /// <summary>
        /// Takes no input, so the object behind the interface decides what gets loaded. A failing
        /// HRESULT reaches the caller as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BraroTec.Microanalysis.gen.IGrossCountEngineDescriptor LoadDescriptor();
    }
}
