/*
 * Declares the electron-beam COM interface, which derives from IDBBeamPositioning and adds no
 * members of its own. All seventeen base members are declared again with new, in the same order
 * and with the same DispIds and defaults. A .NET interop interface does not carry its base's
 * vtable slots, so without these redeclarations calls through this interface would land in the
 * wrong slots.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Keep this list a copy of IDBBeamPositioning in order, signature and DispId. A member added,
    /// dropped or moved in the base must be matched here and in the ion and infrared interfaces, or
    /// early-bound calls reach the wrong method. The separate GUID lets a caller ask the COM object
    /// for this interface in particular.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("4E71E152-B596-4CA7-87A8-1B5AD75D9A3A")]
    public interface IDBElectronBeamPositioning
        : IDBBeamPositioning
    {
        /// <summary />
        [DispId(0x00000001)]
        new void Move([In] ref Position Target, [In] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        /// <summary />
        [DispId(0x00000002)]
        new void StartTrack([In] ref Position TargetAfter1Sec);
        /// <summary />
        [DispId(0x00000003)]
        new void ImageGet([In] ref ImagePos Position, [In] int Flags);
        /// <summary />
        [DispId(0x00000004)]
        new void ImageTrack([In] ref ImagePos Position);
        /// <summary />
        [DispId(0x00000005)]
        new void ImageShift([In] ref ImagePos Position);
        /// <summary />
        [DispId(0x00000006)]
        new void ImageAlign([In] ref Position Pos1, [In] ref Position Pos2, [In] int AxesMask);
        /// <summary />
        [DispId(0x00000007)]
        new void ResetBeamShift([In] bool bCompensate);
        /// <summary />
        [DispId(0x00000008)]
        new void ImageConvert([In] ref ImagePos ImagePosition, [In] enCoordinateSystemType System, out Position Converted);
        /// <summary />
        [DispId(0x00000009)]
        new void GetPosition([In] enPositionType PosType, [In] enCoordinateSystemType System, out Position Pos);
        /// <summary />
        [DispId(0x0000000a)]
        new void ConvertCoordinates([In] enCoordinateSystemType System, [In] ref Position Pos, out Position Converted);
        /// <summary />
        [DispId(0x0000000b)]
        new void SetUserAlignment([In] int Points, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 3)] ImagePos[] Specimen, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 3)] ImagePos[] UserUnit);
        /// <summary />
        [DispId(0x0000000c)]
        new void SetCompensation([In] ref Position Compensation, [In] bool Compensate = false);
        /// <summary />
        [DispId(0x0000000d)]
        new void GetCompensation(out Position Compensation);
        /// <summary />
        [DispId(0x00000015)]
        new void LoadStageMapData();
        /// <summary />
        [DispId(0x00000016)]
        new void RotateCompucentric([In] double Rotation, [In] bool Relative, [In] enCallType CallType = default(enCallType));
        /// <summary />
        [DispId(0x00000028)]
        new void CoupleZToFWD();
        /// <summary />
        [DispId(0x00000029)]
        new void HeightMapInvalidate();
    }
}
