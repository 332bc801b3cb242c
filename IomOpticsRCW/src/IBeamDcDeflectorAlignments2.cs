/*
 * Declares a second version of the beam DC deflector alignment interface, with its own Guid,
 * carrying the same read/write CoordinateFloat properties plus a read-only ShiftWobbler object.
 * Because calls go through vtable slots in declaration order, ShiftWobbler's single getter sits
 * between LowerCorrection's setter and PerpendicularCorrection's getter. This layout is therefore
 * not interchangeable with IBeamDcDeflectorAlignments, even where the member names match.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The distinct Guid makes this a separate COM interface, so casting a runtime wrapper to it
    /// queries the native object for this Guid and throws InvalidCastException if the object does
    /// not provide it.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("729203F7-EC26-4681-8D9B-5F4EB2290E3A")]
    public interface IBeamDcDeflectorAlignments2 : IDcDeflectorAlignments2
    {
        
        [DispId(0x60010000)]
        Rendario.Common.gen.CoordinateFloat Tilt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(0x60010002)]
        Rendario.Common.gen.CoordinateFloat Shift
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(0x60010004)]
        Rendario.Common.gen.CoordinateFloat TiltPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(0x60010006)]
        Rendario.Common.gen.CoordinateFloat ShiftPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(0x60010008)]
        Rendario.Common.gen.CoordinateFloat LowerCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// ShiftWobbler is read-only and typed as object, so callers cast the returned object to
        /// the interface they need, and the runtime queries the native object for it at that cast.
        /// </summary>
        [DispId(0x6001000A)]
        object ShiftWobbler
        {
            // MarshalAs IUnknown returns the raw IUnknown pointer wrapped by the runtime, without
            // requesting any particular interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        /// Moving ShiftWobbler below this point would push PerpendicularCorrection and
        /// DarkFieldBeamTiltCalibration into the wrong vtable slots.
        /// </summary>
        [DispId(0x60020000)]
        Rendario.Common.gen.CoordinateFloat PerpendicularCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(0x60020002)]
        Rendario.Common.gen.CoordinateFloat DarkFieldBeamTiltCalibration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
