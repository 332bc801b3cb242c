/*
 * Declares how managed code reaches a SuperX detector context, which adds a collection of
 * per-segment contexts to the EDX detector context. It redeclares every member of
 * IEdxDetectorContext in the same order. A COM interop interface gets vtable slots only for the
 * members it declares itself, so the base members must be repeated here for the native layout to
 * line up.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;
    using IomAcquisitionScanRCW;

    [ComImport()]
    [Guid("2D6119DB-17C7-4269-BFC3-DED73657C82F")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXDetectorContext : IEdxDetectorContext
    {
    
        /// <summary>
        /// This redeclaration hides the base property of the same name; a call through this
        /// interface uses this slot, while a call through IEdxDetectorContext uses that interface's
        /// own vtable.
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
        
        /// <summary>
        /// The one member new to this interface comes last, after LiveTime, so it takes the slot
        /// directly after the redeclared base members.
        /// </summary>
        [DispId(0x60040000)]
        ISuperXSegmentContextCollection SegmentContexts
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
} 
