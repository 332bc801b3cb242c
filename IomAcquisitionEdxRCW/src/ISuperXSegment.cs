/*
 * Adds read-only identity, availability, temperature, count-rate and dead-time readings on top of
 * the core ISegment, and each getter is a call into the native object. The member order must stay
 * in step with the native vtable layout. ISuperXG2Segment repeats these seven members in this
 * exact order.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("DFC146DC-7189-42E7-B99A-782C6305754C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXSegment : IomAcquisitionCoreRCW.ISegment {
        
        /// <summary>
        /// Name is marshalled from a BSTR, so the runtime builds a managed string and frees the
        /// native one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        string Name {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool IsAvailable {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int SegmentId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double Temperature {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// InputCountRate and OutputCountRate are declared as 32-bit ints, so a rate above
        /// Int32.MaxValue cannot be represented through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        int InputCountRate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        int OutputCountRate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DeadTimeFraction is the only dead-time reading in this interface and is a double,
        /// whereas the segment event callback passes dead time as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        double DeadTimeFraction {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
