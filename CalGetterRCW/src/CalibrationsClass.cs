/*
 * Declares a managed wrapper that stands in for a COM class: creating it with new asks COM to
 * instantiate the class registered under the GUID, and each call is forwarded to that COM object.
 * No method has a managed body; each is an extern internal call whose arguments the runtime
 * marshals, with strings sent as BSTRs, enums as their integer values, ref parameters copied in
 * and back out, and object results carried as VARIANTs. A failing HRESULT from the server surfaces
 * as a .NET exception instead of a return code. Many calls repeat one set of inputs (camera name,
 * mode, index, nominal magnification, lens series, Lorentz setting, high tension), so a caller
 * usually gathers these once and passes them to several queries. Events named in the source
 * interface list reach .NET handlers through the event interface the class implements; that list
 * ends each name with \0 and closes with one more \0, which is why a single name ends in \0\0.
 */
namespace CalGetterRCW
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("CalGetterRCW.ICalibrationsEvents\0\0")]
    [System.Runtime.InteropServices.Guid("5F1CF160-7C13-45B0-89E5-2259D0F726A6")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public partial class CalibrationsClass : ICalibrations, Calibrations, ICalibrationsEvents_Event
    {
        /// <summary>
        /// Accessor of an indexed COM property, so C# calls it as a method rather than with
        /// property syntax. It takes the full set of selector inputs and returns one double. DispId
        /// 3 must match the dispatch identifier the type library declares, or late-bound calls
        /// would reach a different member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_ActualMagnification([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// Takes the selector inputs minus Index and NominalMagnification and returns a VARIANT
        /// surfaced as object. Its runtime type depends on what the server puts in the VARIANT, so
        /// check it before casting. Treat a null or empty result as a case to handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_ActualMagnifications([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// x and y are in/out, so C# requires both to be assigned before the call; the marshaler
        /// sends the current values and overwrites them with what the server writes. For example, x
        /// = 0, y = 0 going in become the server's two values coming out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCameraPixelSize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double y);
        
        /// <summary>
        /// Indexed property getter keyed only by camera name; the name goes to the server as a BSTR
        /// and a single double comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_CameraMagnificationFactor([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName);
        
        /// <summary>
        /// Same in/out pattern as GetCameraPixelSize: initialize x and y, then read the overwritten
        /// values after the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCameraPosition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double y);
        
        /// <summary>
        /// Indexed property getter keyed by camera name, returning one double with no other
        /// outputs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_CameraRotation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName);
        
        /// <summary>
        /// Indexed getter taking a camera name plus two integer inputs, Binning and HighTension.
        /// Both are passed by value as 32-bit integers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_CountsToElectrons([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] int Binning, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// Takes the full selector set plus two in/out doubles. Pass the same selector values used
        /// for get_ActualMagnification to get results for the same configuration, since both calls
        /// take identical inputs ahead of x and y.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetPhysicalPixelSize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double y);
        
        /// <summary>
        /// Takes no selector inputs and fills six in/out doubles named by row and column for two
        /// rows of three (a11–a13, a21–a23). These names and their order match the coefficient
        /// inputs of BasicTransform, so results can be passed straight through in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetReferenceMatrix([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a11, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a12, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a13, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a21, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a22, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a23);
        
        /// <summary>
        /// TType picks the transformation as an enum value, Vinx/Viny are the input vector, and
        /// Refx/Refy are passed by value after the outputs. Only Voutx and Vouty are written back;
        /// each must hold a value before the call because it is in/out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Transform([System.Runtime.InteropServices.In] CalGetterRCW.TransformTypes TType, [System.Runtime.InteropServices.In] double Vinx, [System.Runtime.InteropServices.In] double Viny, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Voutx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Vouty, [System.Runtime.InteropServices.In] double Refx, [System.Runtime.InteropServices.In] double Refy);
        
        /// <summary>
        /// Indexed getter keyed by mode and Lorentz setting only; there is no camera or
        /// magnification input, so the result is the same for every camera under those two
        /// settings.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_BeamTiltStep([System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz);
        
        /// <summary>
        /// Takes a two-component input vector by value and returns a single double directly instead
        /// of through ref parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double Focus([System.Runtime.InteropServices.In] double Vinx, [System.Runtime.InteropServices.In] double Viny);
        
        /// <summary>
        /// Takes two input vectors (V1, V2) and fills six in/out doubles: three values and a
        /// standard deviation for each. Initialize all six first because the marshaler copies them
        /// in before the server overwrites them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DetermineFocusAndAstigmatism([System.Runtime.InteropServices.In] double V1inx, [System.Runtime.InteropServices.In] double V1iny, [System.Runtime.InteropServices.In] double V2inx, [System.Runtime.InteropServices.In] double V2iny, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Focus, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Ax, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Ay, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double StDevFocus, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double StDevAx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double StDevAy);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so its only visible result is a change in the
        /// COM object's own state, or an exception if the server reports failure.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReadCameraSettings();
        
        /// <summary>
        /// Like ReadCameraSettings, has no inputs or outputs. Any effect stays inside the COM
        /// object, and a failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReadCalibrations();
        
        /// <summary>
        /// Unlike Transform, takes the six matrix coefficients explicitly, in the a11…a23 order
        /// GetReferenceMatrix produces, ahead of the input vector. Voutx/Vouty are the only values
        /// written back; Refx/Refy trail the outputs and are by-value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BasicTransform([System.Runtime.InteropServices.In] CalGetterRCW.BasicTransformTypes TType, [System.Runtime.InteropServices.In] double a11, [System.Runtime.InteropServices.In] double a12, [System.Runtime.InteropServices.In] double a13, [System.Runtime.InteropServices.In] double a21, [System.Runtime.InteropServices.In] double a22, [System.Runtime.InteropServices.In] double a23, [System.Runtime.InteropServices.In] double Vinx, [System.Runtime.InteropServices.In] double Viny, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Voutx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Vouty, [System.Runtime.InteropServices.In] double Refx, [System.Runtime.InteropServices.In] double Refy);
        
        /// <summary>
        /// Same leading parameters as BasicTransform in the same order, followed by mode, lens
        /// series, Lorentz and high tension. Keep the argument order aligned with BasicTransform
        /// when switching between them, because every leading parameter is a double and the
        /// compiler will not catch a swap.
        /// </summary>
        [System.Runtime.InteropServices.DispId(818)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BasicTransformModeDecoupled([System.Runtime.InteropServices.In] CalGetterRCW.BasicTransformTypes TType, [System.Runtime.InteropServices.In] double a11, [System.Runtime.InteropServices.In] double a12, [System.Runtime.InteropServices.In] double a13, [System.Runtime.InteropServices.In] double a21, [System.Runtime.InteropServices.In] double a22, [System.Runtime.InteropServices.In] double a23, [System.Runtime.InteropServices.In] double Vinx, [System.Runtime.InteropServices.In] double Viny, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Voutx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Vouty, [System.Runtime.InteropServices.In] double Refx, [System.Runtime.InteropServices.In] double Refy, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// Takes an input vector and the tilt vector that was used, both by value, and writes two
        /// results into the in/out Focus and AngularError. This single-vector form has fewer
        /// outputs than DetermineFocusAndAstigmatism.
        /// </summary>
        [System.Runtime.InteropServices.DispId(60)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DetermineFocus([System.Runtime.InteropServices.In] double Vinx, [System.Runtime.InteropServices.In] double Viny, [System.Runtime.InteropServices.In] double UsedTiltVecX, [System.Runtime.InteropServices.In] double UsedTiltVecY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Focus, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double AngularError);
        
        /// <summary>
        /// Indexed getter keyed by two integers; StemMode is a plain int here rather than the
        /// ModeTypes enum used elsewhere, so enum values cannot be passed without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_StemCalibrationFactor([System.Runtime.InteropServices.In] int StemMode, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// Takes the same seven selector inputs as get_ActualMagnification, in the same order, and
        /// returns one double.
        /// </summary>
        [System.Runtime.InteropServices.DispId(200)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern double get_ActualTemRotation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// One by-value input and four in/out outputs; all four must be assigned before the call
        /// even though only the server's values matter afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IlluminationFromBeamDiameter([System.Runtime.InteropServices.In] double DesiredBeamDiameter, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double IntensityToSet, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double NormIntPreset, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double NormIntensity, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double IlluminatedAreaDiameter);
        
        /// <summary>
        /// Reverses the usual direction: the selector inputs lack Index and NominalMagnification,
        /// which come back as in/out outputs along with two calibrated values, given a
        /// DesiredPixelSize input. MagnificationIndex is a 32-bit int marshaled by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetNearestMagnification([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In] double DesiredPixelSize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MagnificationIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double NominalMagnification, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double CalibratedMagnification, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double CalibratedPixelSize);
        
        /// <summary>
        /// Takes the full selector set and fills the same six a11…a23 coefficients as
        /// GetReferenceMatrix, so its results can feed BasicTransform in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(220)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetReferenceMatrixOnCamera([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a11, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a12, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a13, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a21, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a22, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a23);
        
        /// <summary>
        /// Keyed by mode, Lorentz and high tension, writing two in/out doubles. The mode parameter
        /// is named Modes here but takes a single ModeTypes value like the others.
        /// </summary>
        [System.Runtime.InteropServices.DispId(230)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetBeamTiltAzimuth([System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Modes, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double y);
        
        /// <summary>
        /// ErrorMsg is an in/out BSTR: the caller must assign the variable (null is allowed by C#)
        /// and the marshaler replaces it with the string the server returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(300)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetErrorMessage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ErrorMsg);
        
        /// <summary>
        /// Indexed getter returning bool; for COM interop the default marshaling maps it to
        /// VARIANT_BOOL, so the server's true (-1) arrives as true. The selector set here omits the
        /// camera name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(400)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_IsCertified([System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension);
        
        /// <summary>
        /// Takes a camera name, a calibration type and the full selector set, and writes six
        /// separate in/out integers (year through second). Build a DateTime from them only after
        /// checking that they form a valid combination, since the server could return values
        /// DateTime rejects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(401)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCalibrationDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.CalibrationTypes CalibrationType, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Year, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Month, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Day, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Hour, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Minute, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Second);
        
        /// <summary>
        /// The Intensity flag is marshaled as VARIANT_BOOL by default; four in/out doubles receive
        /// the results and must be initialized first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(500)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetStemFocusCalibration([System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In] bool Intensity, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double FocusRatio, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double OpticsValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double CalibrationValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double ConvergenceAngle);
        
        /// <summary>
        /// Input vector and FocusStep are by-value; only Voutx/Vouty are written back by the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(600)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DetermineRotationCenter([System.Runtime.InteropServices.In] double Vinx, [System.Runtime.InteropServices.In] double Viny, [System.Runtime.InteropServices.In] double FocusStep, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Voutx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Vouty);
        
        /// <summary>
        /// Extends DetermineFocusAndAstigmatism with the tilt vector that was used (UsedTiltVecX/Y)
        /// placed before the same six in/out outputs, in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(601)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DetermineFocusAndAstigmatism2([System.Runtime.InteropServices.In] double V1inx, [System.Runtime.InteropServices.In] double V1iny, [System.Runtime.InteropServices.In] double V2inx, [System.Runtime.InteropServices.In] double V2iny, [System.Runtime.InteropServices.In] double UsedTiltVecX, [System.Runtime.InteropServices.In] double UsedTiltVecY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Focus, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Ax, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double Ay, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double StDevFocus, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double StDevAx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double StDevAy);
        
        /// <summary>
        /// Same inputs and six-coefficient output shape as GetReferenceMatrixOnCamera; the two
        /// differ only in dispatch identifier and member name, so pick by name and not by
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(700)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetReferenceMatrixForPixelToShift([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a11, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a12, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a13, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a21, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a22, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double a23);
        
        /// <summary>
        /// Full selector set in, three in/out doubles out. Initialize all three before the call,
        /// because the marshaler copies the caller's values in first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(900)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetActualMagnificationDetails([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification, [System.Runtime.InteropServices.In] CalGetterRCW.LensSeriesTypes LensSeries, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In] int HighTension, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double CalibratedMagnification, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double ToolMatchFactor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double BaseCalibratedMagnification);
        
        /// <summary>
        /// Keyed by mode and Lorentz like get_BeamTiltStep, but it returns two values through
        /// in/out x and y rather than one double.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetBeamTiltSteps([System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] CalGetterRCW.LorentzTypes Lorentz, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double y);
        
        /// <summary>
        /// Mode is a plain int rather than ModeTypes. The four results use C# out, so they need no
        /// initialization before the call, and the method also returns a VARIANT as object whose
        /// type must be checked before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1010)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetStemHardwareCorrections([System.Runtime.InteropServices.In] int Mode, [System.Runtime.InteropServices.In] int HighTension, out double PivotPointX, out double PivotPointY, out double PerpCorrX, out double PerpCorrY);
        
        /// <summary>
        /// Both sizes use C# out parameters, so callers can pass uninitialized variables; no inputs
        /// are taken.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFluCamReferenceImageSize(out int SizeX, out int SizeY);
        
        /// <summary>
        /// Name is an out BSTR: the server allocates it and the marshaler turns it into a managed
        /// string. Check it for null before using it as a camera name in other calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetReferenceCameraName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name);
        
        /// <summary>
        /// Same out-BSTR pattern as GetReferenceCameraName under a separate dispatch identifier;
        /// the two results can differ, so use the one that matches the calling context.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetEftemReferenceCameraName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name);
        
        /// <summary>
        /// Two integer switch states in by value and two out doubles back; with out parameters the
        /// caller does not assign Shiftx/Shifty first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1200)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetStemMag2MagShift([System.Runtime.InteropServices.In] int SwitchStateFrom, [System.Runtime.InteropServices.In] int SwitchStateTo, out double Shiftx, out double Shifty);
        
        /// <summary>
        /// Takes mode, index and nominal magnification by value and returns a single double
        /// directly, with no camera name or high-tension input.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetDiffGeoMagnFactor([System.Runtime.InteropServices.In] CalGetterRCW.ModeTypes Mode, [System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] double NominalMagnification);
    }
}
