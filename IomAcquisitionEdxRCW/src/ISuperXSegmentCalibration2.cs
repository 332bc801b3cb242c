/*
 * Reads and writes an offset and a gain for each shaping time, using methods that take a double
 * shaping-time value as the key, and provides Reset as a separate call. Every method is a vtable
 * call into the native calibration object.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("5D74EE9B-C919-4D14-8394-632503D7BB76")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXSegmentCalibration2 {
        
        /// <summary>
        /// The shaping time is the lookup key; how a double key is matched, and what is returned
        /// for a key that was never set, are decided on the native side, and a failing HRESULT
        /// surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetOffsetOfShapingTime(
                    [System.Runtime.InteropServices.In()]
                    double ShapingTime);
        
        /// <summary>
        /// Arguments go key first and value second: SetOffsetOfShapingTime(2.0, 0.5) passes 2.0 as
        /// ShapingTime and 0.5 as Offset, and swapping them still compiles because both are
        /// doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetOffsetOfShapingTime(
                    [System.Runtime.InteropServices.In()]
                    double ShapingTime, 
                    [System.Runtime.InteropServices.In()]
                    double Offset);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetGainOfShapingTime(
                    [System.Runtime.InteropServices.In()]
                    double ShapingTime);
        
        /// <summary>
        /// SetGainOfShapingTime follows the same order, so SetGainOfShapingTime(2.0, 1.1) passes
        /// 2.0 as ShapingTime and 1.1 as Gain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGainOfShapingTime(
                    [System.Runtime.InteropServices.In()]
                    double ShapingTime, 
                    [System.Runtime.InteropServices.In()]
                    double Gain);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
    }
}
