/*
 * Declares the COM vtable interface through which a beam DC deflector's alignment values are read
 * and written as CoordinateFloat interface pointers. Each of the seven properties has a getter and
 * a setter. Calls run through vtable slots in the order the members are declared here, so
 * reordering, inserting or removing a member shifts every later slot and makes calls reach the
 * wrong native method.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// InterfaceIsIUnknown makes the runtime call through the vtable rather than through IDispatch,
    /// so the DispId values on the members are metadata only and do not choose which method runs.
    /// </summary>
    [Guid("FAB8DA54-F266-451C-B970-B0AD3C3FE30B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IBeamDcDeflectorAlignments : IDcDeflectorAlignments
    {
        
        [DispId(0x60010000)]
        Rendario.Common.gen.CoordinateFloat Tilt
        {
            // The getter hands back a COM interface pointer that the runtime wraps as
            // CoordinateFloat; MarshalAs Interface asks for that specific interface rather than a
            // bare IUnknown or IDispatch.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter takes the value as an in-only interface pointer; getter and setter are
            // two separate vtable slots, with the getter first.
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
        /// PerpendicularCorrection and DarkFieldBeamTiltCalibration carry DispIds from a separate
        /// 0x6002 range, yet in the vtable they simply follow LowerCorrection in declaration order.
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
