/*
 * Declares the managed view of a COM calibration component: integer-valued enums passed across the
 * COM boundary, the dual ICalibrations interface that callers invoke on an imported object, and a
 * dispatch-only ICalibrationsEvents source interface with two delegate types. No logic runs here.
 * Because the interfaces carry ComImport and InternalCall, the runtime-callable wrapper forwards
 * each call to the underlying COM object. Most queries take a recurring set of arguments (camera
 * name, mode, index, nominal magnification, lens series, Lorentz setting, high tension) and return
 * results as a return value or by overwriting ref and out arguments. Enum values, DispIds, Guids
 * and member order together form the binary contract with the COM server, so none of them can be
 * changed on the managed side alone.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalGetterRCW;

/// <summary>
/// The Guid identifies the enum as a type library type. Only its integer value crosses the
/// boundary, and since the members start at 1, default(LensSeriesTypes) is 0, which names no
/// member.
/// </summary>
[Guid("7B5CE41E-0473-4EDC-BC3C-D0A70EC1EFBD")]
public enum LensSeriesTypes
{
    eZoom = 1,
    eEftem = 2,
}

/// <summary>
/// Like LensSeriesTypes, this enum is 1-based, so an uninitialized field of this type holds 0, a
/// value that names no member.
/// </summary>
[Guid("5070F3D0-9350-4591-8716-54B007522F49")]
public enum LorentzTypes
{
    eLorentzOff = 1,
    eLorentzOn = 2,
}

/// <summary>
/// Every member has an explicit value from 1 to 9, so inserting or reordering members does not
/// shift existing numbers. Changing a number, however, changes what the server receives.
/// </summary>
[Guid("F9E09FBD-52AE-4E7C-AF5B-4750F173DDDA")]
public enum ModeTypes
{
    eLm = 1,
    eUp = 2,
    eNp = 3,
    eLad = 4,
    eUpD = 5,
    eNpD = 6,
    eLmStem = 7,
    eUpStem = 8,
    eNpStem = 9,
}

/// <summary>
/// Unlike the 1-based enums above, this one starts at 0, so default(TransformTypes) is
/// eBeamShiftLog, a valid member rather than an unnamed value.
/// </summary>
[Guid("8DD2F6B1-4101-4AB1-A04D-6AFE89485126")]
public enum TransformTypes
{
    eBeamShiftLog = 0,
    eBeamShiftPhys = 1,
    eBeamTiltLog = 2,
    eBeamTiltPhys = 3,
    eImageShiftLog = 4,
    eImageShiftPhys = 5,
    eDiffractionShiftLog = 6,
    eDiffractionShiftPhys = 7,
    eStage = 8,
    eStageAsShift = 9,
    eStageAsTilt = 10,
}

/// <summary>
/// This enum is also 0-based, so its default value is eIntensity.
/// </summary>
[Guid("89EDFBBA-9548-4307-A983-1D27B0352BFC")]
public enum StemFocusLens
{
    eIntensity = 0,
    eObjective = 1,
}

/// <summary>
/// No InterfaceType attribute is given, so the runtime treats this interface as dual. Early-bound
/// calls use vtable slots in declaration order, and the DispIds serve only late-bound IDispatch
/// calls. The DispIds are not ascending (818 sits between 50 and 60, and 31 follows 200), so
/// sorting or inserting members by DispId would shift slots and call the wrong server methods.
/// </summary>
[ComImport]
[Guid("A69017B4-DB20-4523-A2B1-500C98539B06")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ICalibrations
{
    /// <summary>
    /// All inputs pass by value, with the camera name as a BSTR, and the result comes back as the
    /// return value. No state is kept on the managed side between calls, so each call must pass the
    /// full argument set again.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_ActualMagnification(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension);

    /// <summary>
    /// The return is marshaled from a VARIANT into object. No element type is declared, so the
    /// caller must cast according to whatever the server places in it.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_ActualMagnifications(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension);

    /// <summary>
    /// [In][Out] ref means the caller's current x and y are sent to the server and then
    /// overwritten. C# requires both to be assigned first, e.g. double x = 0, y = 0; after the call
    /// they hold the server's values.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetCameraPixelSize(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] [Out] ref double x,
        [In] [Out] ref double y);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_CameraMagnificationFactor(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetCameraPosition(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] [Out] ref double x,
        [In] [Out] ref double y);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_CameraRotation(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName);

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_CountsToElectrons(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] int Binning,
        [In] int HighTension);

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetPhysicalPixelSize(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] [Out] ref double x,
        [In] [Out] ref double y);

    /// <summary>
    /// The six coefficients are two rows of three (a11 to a13, a21 to a23). This is the same order
    /// and naming as the a-inputs of BasicTransform, so values read here line up with that call.
    /// </summary>
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetReferenceMatrix(
        [In] [Out] ref double a11,
        [In] [Out] ref double a12,
        [In] [Out] ref double a13,
        [In] [Out] ref double a21,
        [In] [Out] ref double a22,
        [In] [Out] ref double a23);

    /// <summary>
    /// Vinx and Viny are the input vector, and the result is written into Voutx and Vouty. Those
    /// two are also sent in first because they are ref. Refx and Refy go by value only.
    /// </summary>
    [DispId(16)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Transform(
        [In] TransformTypes TType,
        [In] double Vinx,
        [In] double Viny,
        [In] [Out] ref double Voutx,
        [In] [Out] ref double Vouty,
        [In] double Refx,
        [In] double Refy);

    [DispId(20)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_BeamTiltStep(
        [In] ModeTypes Mode,
        [In] LorentzTypes Lorentz);

    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double Focus(
        [In] double Vinx,
        [In] double Viny);

    /// <summary>
    /// Two input vectors produce three estimates (Focus, Ax, Ay), each paired with its own StDev
    /// output, all returned through ref arguments.
    /// </summary>
    [DispId(22)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DetermineFocusAndAstigmatism(
        [In] double V1inx,
        [In] double V1iny,
        [In] double V2inx,
        [In] double V2iny,
        [In] [Out] ref double Focus,
        [In] [Out] ref double Ax,
        [In] [Out] ref double Ay,
        [In] [Out] ref double StDevFocus,
        [In] [Out] ref double StDevAx,
        [In] [Out] ref double StDevAy);

    /// <summary>
    /// This member takes no arguments and returns nothing, so any effect stays inside the server
    /// object.
    /// </summary>
    [DispId(40)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadCameraSettings();

    [DispId(41)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadCalibrations();

    /// <summary>
    /// The transform matrix is passed explicitly as a11 to a23 instead of being looked up, with the
    /// same in/out vector pattern as Transform.
    /// </summary>
    [DispId(50)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BasicTransform(
        [In] BasicTransformTypes TType,
        [In] double a11,
        [In] double a12,
        [In] double a13,
        [In] double a21,
        [In] double a22,
        [In] double a23,
        [In] double Vinx,
        [In] double Viny,
        [In] [Out] ref double Voutx,
        [In] [Out] ref double Vouty,
        [In] double Refx,
        [In] double Refy);

    /// <summary>
    /// The first thirteen parameters are identical to BasicTransform, followed by mode, lens
    /// series, Lorentz and high tension. Its DispId of 818 breaks the ascending pattern, but its
    /// slot comes from this position in the declaration.
    /// </summary>
    [DispId(818)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void BasicTransformModeDecoupled(
        [In] BasicTransformTypes TType,
        [In] double a11,
        [In] double a12,
        [In] double a13,
        [In] double a21,
        [In] double a22,
        [In] double a23,
        [In] double Vinx,
        [In] double Viny,
        [In] [Out] ref double Voutx,
        [In] [Out] ref double Vouty,
        [In] double Refx,
        [In] double Refy,
        [In] ModeTypes Mode,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension);

    [DispId(60)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DetermineFocus(
        [In] double Vinx,
        [In] double Viny,
        [In] double UsedTiltVecX,
        [In] double UsedTiltVecY,
        [In] [Out] ref double Focus,
        [In] [Out] ref double AngularError);

    [DispId(100)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_StemCalibrationFactor(
        [In] int StemMode,
        [In] int HighTension);

    [DispId(200)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double get_ActualTemRotation(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension);

    /// <summary>
    /// One desired beam diameter goes in by value, and four results come back through ref
    /// arguments.
    /// </summary>
    [DispId(31)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IlluminationFromBeamDiameter(
        [In] double DesiredBeamDiameter,
        [In] [Out] ref double IntensityToSet,
        [In] [Out] ref double NormIntPreset,
        [In] [Out] ref double NormIntensity,
        [In] [Out] ref double IlluminatedAreaDiameter);

    /// <summary>
    /// The only input besides the usual optics settings is DesiredPixelSize. Index, nominal and
    /// calibrated magnification, and calibrated pixel size are all written back through ref.
    /// </summary>
    [DispId(210)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetNearestMagnification(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] double DesiredPixelSize,
        [In] [Out] ref int MagnificationIndex,
        [In] [Out] ref double NominalMagnification,
        [In] [Out] ref double CalibratedMagnification,
        [In] [Out] ref double CalibratedPixelSize);

    [DispId(220)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetReferenceMatrixOnCamera(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] [Out] ref double a11,
        [In] [Out] ref double a12,
        [In] [Out] ref double a13,
        [In] [Out] ref double a21,
        [In] [Out] ref double a22,
        [In] [Out] ref double a23);

    [DispId(230)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetBeamTiltAzimuth(
        [In] ModeTypes Modes,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] [Out] ref double x,
        [In] [Out] ref double y);

    /// <summary>
    /// The string is marshaled as an in/out BSTR: the caller's string is sent, and the server's
    /// string replaces it in the caller's variable.
    /// </summary>
    [DispId(300)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetErrorMessage(
        [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string ErrorMsg);

    /// <summary>
    /// Unlike its neighbours, this member takes no camera name. The bool return uses COM interop's
    /// default marshaling, a VARIANT_BOOL.
    /// </summary>
    [DispId(400)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool get_IsCertified(
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension);

    /// <summary>
    /// The date and time come back as six separate int ref arguments rather than a single value.
    /// </summary>
    [DispId(401)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetCalibrationDate(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] CalibrationTypes CalibrationType,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] [Out] ref int Year,
        [In] [Out] ref int Month,
        [In] [Out] ref int Day,
        [In] [Out] ref int Hour,
        [In] [Out] ref int Minute,
        [In] [Out] ref int Second);

    /// <summary>
    /// The bool Intensity parameter uses COM interop's default VARIANT_BOOL marshaling. The four
    /// calibration values return through ref.
    /// </summary>
    [DispId(500)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetStemFocusCalibration(
        [In] ModeTypes Mode,
        [In] int HighTension,
        [In] bool Intensity,
        [In] [Out] ref double FocusRatio,
        [In] [Out] ref double OpticsValue,
        [In] [Out] ref double CalibrationValue,
        [In] [Out] ref double ConvergenceAngle);

    [DispId(600)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DetermineRotationCenter(
        [In] double Vinx,
        [In] double Viny,
        [In] double FocusStep,
        [In] [Out] ref double Voutx,
        [In] [Out] ref double Vouty);

    [DispId(601)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DetermineFocusAndAstigmatism2(
        [In] double V1inx,
        [In] double V1iny,
        [In] double V2inx,
        [In] double V2iny,
        [In] double UsedTiltVecX,
        [In] double UsedTiltVecY,
        [In] [Out] ref double Focus,
        [In] [Out] ref double Ax,
        [In] [Out] ref double Ay,
        [In] [Out] ref double StDevFocus,
        [In] [Out] ref double StDevAx,
        [In] [Out] ref double StDevAy);

    [DispId(700)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetReferenceMatrixForPixelToShift(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] [Out] ref double a11,
        [In] [Out] ref double a12,
        [In] [Out] ref double a13,
        [In] [Out] ref double a21,
        [In] [Out] ref double a22,
        [In] [Out] ref double a23);

    [DispId(900)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetActualMagnificationDetails(
        [In] [MarshalAs(UnmanagedType.BStr)] string CameraName,
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification,
        [In] LensSeriesTypes LensSeries,
        [In] LorentzTypes Lorentz,
        [In] int HighTension,
        [In] [Out] ref double CalibratedMagnification,
        [In] [Out] ref double ToolMatchFactor,
        [In] [Out] ref double BaseCalibratedMagnification);

    [DispId(1000)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetBeamTiltSteps(
        [In] ModeTypes Mode,
        [In] LorentzTypes Lorentz,
        [In] [Out] ref double x,
        [In] [Out] ref double y);

    /// <summary>
    /// Mode here is a plain int, not ModeTypes, so the number is passed as given. The four out
    /// parameters send nothing in and need no prior assignment. A VARIANT is also returned as
    /// object.
    /// </summary>
    [DispId(1010)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetStemHardwareCorrections(
        [In] int Mode,
        [In] int HighTension,
        out double PivotPointX,
        out double PivotPointY,
        out double PerpCorrX,
        out double PerpCorrY);

    /// <summary>
    /// Both sizes are C# out parameters, so the caller's variables need not be initialized.
    /// </summary>
    [DispId(1100)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetFluCamReferenceImageSize(
        out int SizeX,
        out int SizeY);

    /// <summary>
    /// The name comes back as an out BSTR converted to a managed string.
    /// </summary>
    [DispId(1102)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetReferenceCameraName(
        [MarshalAs(UnmanagedType.BStr)] out string Name);

    [DispId(1103)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetEftemReferenceCameraName(
        [MarshalAs(UnmanagedType.BStr)] out string Name);

    /// <summary>
    /// The two switch states are plain ints passed as given, and the shift is written to two out
    /// doubles.
    /// </summary>
    [DispId(1200)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetStemMag2MagShift(
        [In] int SwitchStateFrom,
        [In] int SwitchStateTo,
        out double Shiftx,
        out double Shifty);

    /// <summary>
    /// Unlike most lookups here, this one takes no camera name, lens series or high tension, only
    /// mode, index and nominal magnification.
    /// </summary>
    [DispId(1204)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    double GetDiffGeoMagnFactor(
        [In] ModeTypes Mode,
        [In] int Index,
        [In] double NominalMagnification);
}

/// <summary>
/// As a dispatch-only interface it has no vtable contract, so the server raises events through
/// IDispatch Invoke using DispIds 1 and 2. Here the DispIds, not the declaration order, must match
/// the server.
/// </summary>
[ComImport]
[Guid("7C1A8704-80CE-4801-91F4-974CF6822A8E")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface ICalibrationsEvents
{
    /// <summary>
    /// This event takes no arguments.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnCalibrationsUpdated();

    /// <summary>
    /// This event carries a single bool, received through VARIANT_BOOL marshaling.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnToolMatchForm(
        [In] bool Visible);
}

/// <summary>
/// ComVisible(false) keeps the delegate out of COM. Its empty signature matches
/// OnCalibrationsUpdated.
/// </summary>
[ComVisible(false)]
public delegate void ICalibrationsEvents_OnCalibrationsUpdatedEventHandler();
/// <summary>
/// This delegate's single bool parameter matches OnToolMatchForm, so a handler of this type
/// receives the same Visible value the event carries.
/// </summary>
[ComVisible(false)]
public delegate void ICalibrationsEvents_OnToolMatchFormEventHandler([In] bool Visible);
