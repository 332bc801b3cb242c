/*
 * Gives read access to a G2 detector segment: its name, availability, identifier, temperature,
 * count rates, dead-time fraction and calibration object. It derives from ISuperXSegment and
 * repeats that interface's seven members in the same order before adding Calibration, because a
 * ComImport IUnknown interface lays out its vtable from its own declarations. Calibration
 * therefore takes the slot right after DeadTimeFraction.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("3DA2CB2D-C45D-468F-938B-38F617F65B5C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXG2Segment : IomAcquisitionEdxRCW.ISuperXSegment {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        string Name {
            // The runtime copies the native BSTR into a managed string and frees the native
            // buffer, so the caller gets an ordinary string with nothing to release.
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
        /// DeadTimeFraction is a double here, while ISuperXSegmentEvents passes dead time as an int
        /// named deadTimePercentage, so the two types are not interchangeable without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        double DeadTimeFraction {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Calibration returns the segment's calibration object as a COM interface pointer, wrapped
        /// in a runtime callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        IomAcquisitionEdxRCW.ISuperXSegmentCalibration Calibration {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
