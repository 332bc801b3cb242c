/*
 * Exposes the segment a segment context belongs to, lets callers enable or disable the context,
 * and reports whether it is enabled. It extends the core ISegmentContext, and
 * ISuperXG2SegmentContext repeats these four members in the same order before adding Output.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("26CFE787-4235-4828-A268-EFC87DD4BA76")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXSegmentContext : IomAcquisitionCoreRCW.ISegmentContext {
        
        /// <summary>
        /// The segment comes back as a core ISegment wrapper; casting it to a derived segment
        /// interface performs a QueryInterface that throws InvalidCastException if the native
        /// object lacks that interface.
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
        /// Enable and Disable change state on the native side; read IsEnabled afterwards instead of
        /// assuming the call took effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
    }
}
