/*
 * Declares the COM contract for positioning a beam and its image: moving to a target, tracking,
 * shifting and aligning, converting between coordinate systems, and setting compensation, rotation
 * and height-map state. No implementation is shown here, since the runtime forwards each call to
 * the COM object that exposes this GUID. The electron, ion and infrared interfaces derive from it,
 * and the delegate gives .NET code a handler type for the position event.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// This is a dual interface. Early-bound calls use the vtable, where member order fixes each
    /// slot, and late-bound calls use IDispatch, where only the DispId counts, so reordering or
    /// renumbering members breaks one of the two paths. Results come back through out parameters.
    /// An omitted optional argument is filled in by the caller's compiler as false or the enum's
    /// zero value. SetUserAlignment gives both arrays the same size settings, pointing at Points as
    /// parameter 0 with SizeConst 3.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("A644DF39-20C5-458C-A564-D77CF88BA02A")]
    public interface IDBBeamPositioning
    {
        /// <summary />
        [DispId(0x00000001)]
        void Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        /// <summary />
        [DispId(0x00000002)]
        void StartTrack([In] ref Position TargetAfter1Sec);
        /// <summary />
        [DispId(0x00000003)]
        void ImageGet([In] ref ImagePos Position, [In] int Flags);
        /// <summary />
        [DispId(0x00000004)]
        void ImageTrack([In] ref ImagePos Position);
        /// <summary />
        [DispId(0x00000005)]
        void ImageShift([In] ref ImagePos Position);
        /// <summary />
        [DispId(0x00000006)]
        void ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        /// <summary />
        [DispId(0x00000007)]
        void ResetBeamShift([In] bool bCompensate);
        /// <summary />
        [DispId(0x00000008)]
        void ImageConvert([In] ref ImagePos ImagePosition, [In] enCoordinateSystemType System, out Position Converted);
        /// <summary />
        [DispId(0x00000009)]
        void GetPosition([In] enPositionType PosType, [In] enCoordinateSystemType System, out Position Pos);
        /// <summary />
        [DispId(0x0000000a)]
        void ConvertCoordinates([In] enCoordinateSystemType System, [In] ref Position Pos, out Position Converted);
        /// <summary />
        [DispId(0x0000000b)]
        void SetUserAlignment([In] int Points, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 3)] ImagePos[] Specimen, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 3)] ImagePos[] UserUnit);
        /// <summary />
        [DispId(0x0000000c)]
        void SetCompensation([In] ref Position Compensation, [In] bool Compensate = false);
        /// <summary />
        [DispId(0x0000000d)]
        void GetCompensation(out Position Compensation);
        /// <summary />
        [DispId(0x00000015)]
        void LoadStageMapData();
        /// <summary />
        [DispId(0x00000016)]
        void RotateCompucentric([In] double Rotation, [In] bool Relative, [In] enCallType CallType = default(enCallType));
        /// <summary />
        [DispId(0x00000028)]
        void CoupleZToFWD();
        /// <summary />
        [DispId(0x00000029)]
        void HeightMapInvalidate();
    }

    /// <summary>
    /// The parameters of this handler type match OnPositionChanged in IDBBeamPositioningEvents one
    /// for one, and ComVisible(false) keeps it out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDBBeamPositioningEvents_OnPositionChangedEventHandler([In] enCoordinateSystemType System, [In] double x, [In] double y, [In] double z, [In] double r, [In] double t);
}
