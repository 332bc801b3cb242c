/*
 * Declares a one-method COM interface that accepts an IGrossCountEngineDescriptor, the type that
 * IGrossCountEngineLoader.LoadDescriptor returns.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("17A9B2C4-0BA8-45B0-94C0-F55F6A054817"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IGrossCountEngineSaver {

        /// <summary>
        /// The descriptor is passed in only, as a COM interface pointer. Nothing returns except the
        /// HRESULT, which the runtime turns into an exception on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveDescriptor(
                [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IGrossCountEngineDescriptor descriptor);
    }
}
