/*
 * Binds a COM electron-beam positioning object that answers to both IDBElectronBeamPositioning and
 * IDBBeamPositioning and raises events named by the source interface. Each member is an extern
 * call the runtime forwards to the COM object; none holds managed state. Callers holding the class
 * type reach the public members, which carry dispatch numbers. Calls made through an
 * IDBBeamPositioning reference land on the explicit implementations further down instead, which
 * carry no DispId, so a signature change must be made in both places.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDBBeamPositioningEvents\0\0")]
    [Guid("20EA459C-7FD9-41DB-A03D-01CB50DA9880")]
    [ComImport]
    public partial class DBElectronBeamPositioningClass : IDBElectronBeamPositioning, DBElectronBeamPositioning, IDBBeamPositioningEvents_Event, IDBBeamPositioning
    {
        /// <summary>
        /// Move returns ActualTarget, ExpectedTimeInSeconds and Limited through out parameters;
        /// Target is passed by reference and marked [In], which asks the marshaler not to copy it
        /// back.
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
        /// AxesMask is a raw int, not typed as CoordinateMask.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetBeamShift([In] bool bCompensate);

        /// <summary>
        /// Produces a Position in the requested coordinate system from an ImagePos;
        /// ConvertCoordinates does the same starting from a Position.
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
        /// SizeParamIndex 0 names Points as the element count for both arrays, next to SizeConst 3.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetUserAlignment([In] int Points, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] Specimen, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] UserUnit);
        
        /// <summary>
        /// When callers omit Compensate it is passed as false.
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
        /// Omitting CallType passes default(enCallType), the enum's zero value.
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

        /// <summary>
        /// Explicit IDBBeamPositioning implementations: a call through that interface reaches these
        /// rather than the public members above, and each is its own extern entry point with the
        /// same parameter list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.StartTrack([In] ref Position TargetAfter1Sec);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ImageGet([In] ref ImagePos Position, [In] int Flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ImageTrack([In] ref ImagePos Position);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ImageShift([In] ref ImagePos Position);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ResetBeamShift([In] bool bCompensate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ImageConvert([In] ref ImagePos ImagePosition, [In] enCoordinateSystemType System, out Position Converted);

        /// <summary>
        /// Interface path for GetPosition: the caller picks both the enPositionType and the
        /// enCoordinateSystemType, and the result arrives in Pos.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.GetPosition([In] enPositionType PosType, [In] enCoordinateSystemType System, out Position Pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.ConvertCoordinates([In] enCoordinateSystemType System, [In] ref Position Pos, out Position Converted);

        /// <summary>
        /// Keeps the same SizeParamIndex and SizeConst settings as the public SetUserAlignment, so
        /// both paths marshal the arrays alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.SetUserAlignment([In] int Points, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] Specimen, [MarshalAs(UnmanagedType.LPArray, SizeConst=3, SizeParamIndex=0), In] ImagePos[] UserUnit);

        /// <summary>
        /// Carries the same Optional and DefaultParameterValue(false) markings as the public
        /// SetCompensation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.SetCompensation([In] ref Position Compensation, [Optional, In, DefaultParameterValue(false)] bool Compensate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.GetCompensation(out Position Compensation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.LoadStageMapData();

        /// <summary>
        /// Unlike the public RotateCompucentric, this declares no default for CallType; a caller
        /// holding the class type reaches the public member and may omit it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.RotateCompucentric([In] double Rotation, [In] bool Relative, [In] enCallType CallType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.CoupleZToFWD();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDBBeamPositioning.HeightMapInvalidate();
    }
}
