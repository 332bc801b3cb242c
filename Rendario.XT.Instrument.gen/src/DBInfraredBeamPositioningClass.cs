/*
 * Binds a COM infrared-beam positioning object through IDBInfraRedBeamPositioning, with the same
 * member signatures and dispatch numbers as DBBeamPositioningClass and the same
 * IDBBeamPositioningEvents source interface. Each member is an extern call the runtime forwards to
 * the COM object; the class keeps no managed state. Unlike DBElectronBeamPositioningClass, it does
 * not list IDBBeamPositioning among its interfaces and declares no explicit implementations, so
 * every member here is public.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("63430FF1-6E8F-43A7-8B6F-D1053B6D34F8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDBBeamPositioningEvents\0\0")]
    [ComImport]
    public partial class DBInfraredBeamPositioningClass : IDBInfraRedBeamPositioning, DBInfraredBeamPositioning, IDBBeamPositioningEvents_Event
    {
        
        /// <summary>
        /// Move returns ActualTarget, ExpectedTimeInSeconds and Limited as out parameters; Flags is
        /// an untyped int.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartTrack([In] ref Position TargetAfter1Sec);
        
        /// <summary>
        /// ImageGet, ImageTrack and ImageShift each take an ImagePos by ref marked [In], which asks
        /// the marshaler not to copy it back.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageGet([In] ref ImagePos Position, [In] int Flags);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageTrack([In] ref ImagePos Position);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageShift([In] ref ImagePos Position);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetBeamShift([In] bool bCompensate);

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
        /// SizeParamIndex ties the arrays' element count to Points at parameter index 0, with
        /// SizeConst 3 set too.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetUserAlignment([In] int Points, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] Specimen, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] UserUnit);
        
        /// <summary>
        /// Compensate defaults to false when omitted.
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
        /// CallType defaults to the zero value of enCallType when omitted.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RotateCompucentric([In] double Rotation, [In] bool Relative, [In] enCallType CallType = default(enCallType));
        
        /// <summary>
        /// Dispatch numbers 40 and 41 follow a gap after 22; they must match the COM type, not the
        /// order here.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CoupleZToFWD();
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HeightMapInvalidate();
    }
}
