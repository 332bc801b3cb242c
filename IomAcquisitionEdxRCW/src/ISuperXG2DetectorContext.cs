/*
 * Lets .NET code use a native detector context: its detector, its pipeline output, bin count,
 * dispersion, shaping time, offset, timing values and both kinds of segment-context collection.
 * The interface is ComImport and IUnknown-based, so each call goes through the native vtable in
 * the order members are declared here, and that order must match the native interface exactly.
 * Casting a runtime callable wrapper to this type makes the runtime call QueryInterface with the
 * GUID below.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    using Rendario.Imaging.gen.Pipeline;
    using IomAcquisitionCoreRCW;
    
    
    /// <summary>
    /// The GUID is the interface identifier the runtime passes to QueryInterface when a COM object
    /// is cast to this type; if it does not match the native interface, every such cast fails with
    /// InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("D5743399-C66A-4166-9A87-1605ECFBE3B2")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXG2DetectorContext : ISuperXDetectorContext {
        
        /// <summary>
        /// A ComImport interface's vtable is built only from its own declared members, so any base
        /// members the native interface repeats must be declared again here, in the same order; the
        /// DispId values are metadata and do not choose the slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        IomAcquisitionCoreRCW.Detector2 Detector {
            // The native interface pointer that comes back is wrapped in a runtime callable
            // wrapper, which keeps the native object referenced while the wrapper is alive.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getters and setters here are separate methods, not properties, and each takes its own
        /// vtable slot, so inserting a member between them shifts every later slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetBinCount();
        
        /// <summary>
        /// The value is passed in by value; any range check is made on the native side, and a
        /// failing HRESULT is turned into an exception by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBinCount(
                    [System.Runtime.InteropServices.In()]
                    int newVal);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetDispersion();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDispersion(
                    [System.Runtime.InteropServices.In()]
                    double newVal);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetShapingTime();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetShapingTime(
                    [System.Runtime.InteropServices.In()]
                    double newVal);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetOffset();

        /// <summary>
        /// DeadTime, RealTime and LiveTime are getter-only properties, and each read is a call into
        /// the native object rather than a cached field.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int DeadTime {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        double RealTime {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        double LiveTime {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SegmentContexts is typed with the base collection interface and G2SegmentContexts with
        /// the G2 one; each getter returns a wrapped interface pointer in the same way as Detector.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        IomAcquisitionEdxRCW.ISuperXSegmentContextCollection SegmentContexts {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
        IomAcquisitionEdxRCW.ISuperXG2SegmentContextCollection G2SegmentContexts {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
