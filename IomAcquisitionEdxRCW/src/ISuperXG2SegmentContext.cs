/*
 * Lets callers reach the segment a G2 segment context belongs to, enable or disable that context,
 * read whether it is enabled, and obtain a pipeline output source. It derives from
 * ISuperXSegmentContext and repeats its four members in the same order, so Output takes the vtable
 * slot after Disable.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    using Rendario.Imaging.gen.Pipeline;
    using IomAcquisitionCoreRCW;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("8C53935E-FF56-4B00-9EDE-9DB733F8A580")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXG2SegmentContext : IomAcquisitionEdxRCW.ISuperXSegmentContext {
        
        /// <summary>
        /// Segment is typed as the core ISegment, so reaching ISuperXSegment or ISuperXG2Segment
        /// members needs a cast, and that cast queries the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        IomAcquisitionCoreRCW.ISegment Segment {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool IsEnabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Enable and Disable return nothing; a failing HRESULT surfaces as an exception, and
        /// IsEnabled is the way to read the resulting state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();

        /// <summary>
        /// Output hands back the native pipeline source as an interface pointer wrapped in a
        /// runtime callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
