/*
 * Declares how managed code reaches a native EDX detector context through its IUnknown vtable
 * rather than IDispatch. A context provides its detector and a pipeline source for its output. It
 * reads and writes bin count, dispersion and shaping time through paired get and set calls, reads
 * an offset, and exposes dead, real and live time as read-only values.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    using IomAcquisitionScanRCW;

    /// <summary>
    /// The Guid is the IID the runtime passes to QueryInterface when a COM object is cast to this
    /// interface; if the native object does not support it, the cast throws InvalidCastException.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("460CDE46-39E0-4019-A460-39883EAC4FEB")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxDetectorContext : IScanningDetectorContext
    {
    
        /// <summary>
        /// Calls bind by vtable slot, counted after the three IUnknown slots in declaration order,
        /// so moving or inserting a member shifts every later slot onto the wrong native method;
        /// DispId values matter only to late-bound IDispatch callers.
        /// </summary>
        [DispId(0x60010000)]
        Detector2 Detector
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    
        [DispId(0x60010001)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetBinCount();
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBinCount([In] int newVal);
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetDispersion();
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDispersion([In] double newVal);
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetShapingTime();
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShapingTime([In] double newVal);
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetOffset();

        [DispId(0x60030007)]
        int DeadTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    
        [DispId(0x60030008)]
        double RealTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    
        [DispId(0x60030009)]
        double LiveTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
} 
