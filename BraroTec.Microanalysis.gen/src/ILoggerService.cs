/*
 * Declares a COM interface that adds ILogger instances to a native logging service and removes
 * them again.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("3890009F-0DF1-45C1-990C-758B7D547F3F"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), 
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface ILoggerService {

        /// <summary>
        /// The logger crosses the boundary as a COM interface pointer. A failing HRESULT is raised
        /// as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RegisterLogger(
                [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.ILogger logger);
        
        /// <summary>
        /// Uses the same parameter type and marshalling as RegisterLogger, so a logger that was
        /// registered can be handed back here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnregisterLogger(
                [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.ILogger logger);
    }
}
