/*
 * Binds a COM beam-positioning object to managed code: the class holds no managed state, every
 * member is an extern call the runtime forwards to the COM object, and events are named by the
 * source interface. Inputs arrive as ref structs marked [In], which asks the marshaler not to copy
 * them back; results return through out parameters. Dispatch numbers skip from 13 to 21 and from
 * 22 to 40, and each must keep the number the COM type assigns rather than follow declaration
 * order.
 */
namespace Rendario.XT.Instrument.gen {
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D3ACB87E-19E0-47A7-A4DA-D130476AFB5C")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDBBeamPositioningEvents\0\0")]
    [ComImport()]
    public partial class DBBeamPositioningClass : IDBBeamPositioning, DBBeamPositioning, IDBBeamPositioningEvents_Event {
        
        /// <summary>
        /// Besides Target, the call yields three outputs: ActualTarget as a Position,
        /// ExpectedTimeInSeconds as a float and Limited as an int; Flags goes through as a raw int
        /// with no enum type here.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartTrack([In] ref Position TargetAfter1Sec);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageGet([In] ref ImagePos Position, [In] int Flags);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageTrack([In] ref ImagePos Position);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageShift([In] ref ImagePos Position);
        
        /// <summary>
        /// AxesMask is a plain int; CoordinateMask shares its axis names but is not used by this
        /// signature.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetBeamShift([In] bool bCompensate);
        
        /// <summary>
        /// ImageConvert and ConvertCoordinates both write a Position in the requested
        /// enCoordinateSystemType, the first starting from an ImagePos and the second from a
        /// Position.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageConvert([In] ref ImagePos ImagePosition, [In] enCoordinateSystemType System, out Position Converted);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPosition([In] enPositionType PosType, [In] enCoordinateSystemType System, out Position Pos);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ConvertCoordinates([In] enCoordinateSystemType System, [In] ref Position Pos, out Position Converted);
        
        /// <summary>
        /// SizeParamIndex 0 points the marshaler at Points as the element count for both arrays,
        /// and SizeConst 3 is set on each as well.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetUserAlignment([In] int Points, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] Specimen, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] UserUnit);
        
        /// <summary>
        /// Callers may omit Compensate, which then passes false.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCompensation([In] ref Position Compensation, [Optional, In, DefaultParameterValue(false)] bool Compensate);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCompensation(out Position Compensation);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadStageMapData();
        
        /// <summary>
        /// Omitting CallType passes the zero value of enCallType.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RotateCompucentric([In] double Rotation, [In] bool Relative, [In] enCallType CallType = default(enCallType));
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CoupleZToFWD();
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HeightMapInvalidate();
    }
}
