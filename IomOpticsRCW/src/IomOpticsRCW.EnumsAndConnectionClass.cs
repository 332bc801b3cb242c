/*
 * Declares the managed side of a COM optics library: vtable-bound interfaces for a deflector and a
 * lens, two creatable COM classes, and the enumerations their members pass. Creating
 * IomOpticsConnectionClass or OpticsWobblerClass with new makes the runtime create the registered
 * COM object for its Guid. Each extern method then forwards to that object, and a failing result
 * becomes a .NET exception. Properties typed object come back as bare IUnknown references that
 * callers cast to a concrete interface. Most __MIDL___ enums have a named twin that repeats their
 * members with the same values and adds more, some of them aliases, so a cast between twins keeps
 * the shared members' meaning.
 */
namespace IomOpticsRCW {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Bound through IUnknown, so each member is called by its vtable slot, counted in declaration
    /// order after the IUnknown slots, with a property's getter slot before its setter. The new
    /// redeclarations put the base members into this interface's own vtable. Moving, adding or
    /// removing any member here shifts every later slot and sends calls to the wrong native method.
    /// The DispId values play no part in these calls.
    /// </summary>
    [ComImport, Guid("B12E3812-ED75-4F44-9A5E-802496F8D2F5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IXDcDeflector2 : IDcDeflector {
        /// <summary>
        /// Read-only and first in the layout. ComAliasName only records the alias in metadata; the
        /// value crosses as a 32-bit integer, so a number outside enDeflector's named members still
        /// arrives, just without a name.
        /// </summary>
        [DispId(0x60010000), ComAliasName("IomOpticsRCW.enDeflector")]
        new enDeflector Id { [return: ComAliasName("IomOpticsRCW.enDeflector")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Its getter slot lies between Id and Tilt because it is declared there. The result is a
        /// plain IUnknown wrapped as object; casting it to a COM interface queries the native
        /// object and throws InvalidCastException when that interface isn't supported.
        /// </summary>
        [DispId(0x60030000)]
        object Alignments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        /// <summary>
        /// Get and set each take a slot, in that order. Both pass a CoordinateFloat as an interface
        /// pointer, and a null argument to the setter crosses as a null pointer.
        /// </summary>
        [DispId(0x60030001)]
        new global::Rendario.Common.gen.CoordinateFloat Tilt { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Same marshaling as Tilt, in the two slots right after Tilt's.
        /// </summary>
        [DispId(0x60030003)]
        new global::Rendario.Common.gen.CoordinateFloat RawTilt { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Shift and RawShift repeat the Tilt pattern and fill the last four slots of the
        /// interface.
        /// </summary>
        [DispId(0x60030005)]
        new global::Rendario.Common.gen.CoordinateFloat Shift { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60030007)]
        new global::Rendario.Common.gen.CoordinateFloat RawShift { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// Same slot rule as IXDcDeflector2: Id and OutputValue are redeclared first, in that order,
    /// then comes the Alignments getter. The type-library flags don't change that slot order.
    /// </summary>
    [ComImport, Guid("3AA2E79B-04C5-488E-B62E-C4C7AF7D3FCC"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IXLens : ILens {
        [DispId(0x60010000), ComAliasName("IomOpticsRCW.enLens")]
        new enLens Id { [return: ComAliasName("IomOpticsRCW.enLens")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// A plain double passed by value, so it needs no MarshalAs; reading takes one slot and
        /// writing the next.
        /// </summary>
        [DispId(0x60010001)]
        new double OutputValue { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Returned as bare IUnknown, like IXDcDeflector2.Alignments, so it must be cast to the
        /// needed interface before use.
        /// </summary>
        [DispId(0x60020000)]
        object Alignments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// A ComImport class whose Guid is the class id, so new IomOpticsConnectionClass() asks COM to
    /// create that registered class and throws COMException when creation fails, for example when
    /// the class isn't registered. With ClassInterfaceType.None no class interface is exposed, and
    /// clients reach the object through the interfaces it lists.
    /// </summary>
    [ComImport, Guid("3CA56348-6426-4DDC-9482-7BCAD94DDCD8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class IomOpticsConnectionClass : IIomOpticsConnection, IomOpticsConnection {
        /// <summary>
        /// Has no managed body; the runtime routes the call to the COM object's matching interface
        /// method, and a failing result surfaces as an exception instead of a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect();
        /// <summary>
        /// Nothing here records whether Connect ran, so this class keeps no connection state
        /// between the two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect();
    }

    [ComImport, Guid("C1B7B2DF-714C-4813-87FA-CF7F7A868C79"), ComSourceInterfaces("IomOpticsRCW.IOpticsWobblerEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public partial class OpticsWobblerClass : IOpticsWobbler, OpticsWobbler, IOpticsWobblerEvents_Event {
        /// <summary>
        /// The class attribute names IOpticsWobblerEvents as its event source, in a string of
        /// interface names separated by nulls and ended by a double null. Handlers added to those
        /// events are hooked to the COM object's connection point. Start returns nothing, and a
        /// failure arrives as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start();
        /// <summary>
        /// Same routing as Start, with no arguments or result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        /// <summary>
        /// Returns the properties as a bare IUnknown; callers cast it to the interface they need,
        /// and a cast the object doesn't support throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetProperties();
        /// <summary>
        /// Takes the properties as an interface pointer. A managed implementation is exposed to the
        /// native side through a COM callable wrapper, an object obtained from COM passes its own
        /// pointer, and null crosses as a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetProperties([In, MarshalAs(UnmanagedType.Interface)] IOpticsWobblerProperties pVal);
    }

    /// <summary>
    /// Values start at 1, so default(ScanInput), including an unset field, is 0 and matches no
    /// member; Enum.IsDefined returns false for it. Members and values equal
    /// __MIDL___MIDL_itf_IomOptics_0001_0170_0002, so a cast between the two keeps each input.
    /// </summary>
    public enum ScanInput {
        ScanInputInternal = 1,
        ScanInputExternal1 = 2,
        ScanInputExternal2 = 3
    }

    /// <summary>
    /// Same two values as enBeam, 0 and 1, so (enBeam)value and the reverse cast map member to
    /// member.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0001 {
        enBeam_Electron = 0,
        enBeam_Ion = 1
    }

    /// <summary>
    /// Matches enDarkFieldMode exactly; 0 is Off, so a default value means dark field off.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0002 {
        enDarkFieldMode_Off = 0,
        enDarkFieldMode_DcDarkFieldXY = 1,
        enDarkFieldMode_DcDarkFieldConical = 2,
        enDarkFieldMode_AcDarkFieldStatic = 3,
        enDarkFieldMode_AcDarkFieldDynamic = 4
    }

    /// <summary>
    /// The on/off enums here and below use 0 for Off and 1 for On; some named twins, such as
    /// enZoomMode, add further values from 2 up.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0003 {
        enZoomMode_Off = 0,
        enZoomMode_On = 1
    }

    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0004 {
        enHolographyMode_Off = 0,
        enHolographyMode_On = 1
    }

    /// <summary>
    /// Three states 0 to 2, repeated without additions by enMonochromatorMode.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0005 {
        enMonochromatorMode_None = 0,
        enMonochromatorMode_Unfiltered = 1,
        enMonochromatorMode_Filtered = 2
    }

    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0006 {
        enXLMode_Off = 0,
        enXLMode_On = 1
    }

    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0007 {
        enFreeOfeControlMode_Off = 0,
        enFreeOfeControlMode_On = 1
    }

    /// <summary>
    /// Negative 32-bit values that can be compared with an HRESULT such as COMException.HResult
    /// from a failed call; enOpticsObjectModelErrorCodes holds the same names and values. They
    /// ascend with gaps, so they don't form a contiguous range to loop over.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0000_0000_0008 {
        E_CALIBRATION_DATABASE_UNREADABLE = -2147155978,
        E_OUT_OF_RANGE = -2147155973,
        E_NOT_SUPPORTED = -2147155972,
        E_BUSY = -2147155970,
        E_NOT_ALLOWED = -2147155969,
        E_DETECTOR_POS_FACTOR_MISSING = -2147155968,
        E_MAGNIFICATION_NOT_CALIBRATED = -2147155967,
        E_WAIT_TIMEOUT = -2147155962,
        E_OPTICS_DEGRADED = -2147155961
    }

    /// <summary>
    /// enObjectiveMode repeats these three values and adds aliases plus 5, so a value read into the
    /// named enum may fall outside this one.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0001 {
        enObjectiveMode_LM = 0,
        enObjectiveMode_HM = 1,
        enObjectiveMode_Lorentz = 2
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0002 {
        enProbeMode_Micro = 0,
        enProbeMode_Nano = 1
    }

    /// <summary>
    /// 0 means none, and Parallel, Probe and Free are 1 to 3; enIlluminationMode_e keeps these and
    /// adds values up to 9.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0003 {
        enIlluminationMode_None = 0,
        enIlluminationMode_Parallel = 1,
        enIlluminationMode_Probe = 2,
        enIlluminationMode_Free = 3
    }

    /// <summary>
    /// Eight values, 0 to 7, identical to enAcDeflector.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0004 {
        enAcDeflector_UpperXLine = 0,
        enAcDeflector_UpperXFrame = 1,
        enAcDeflector_UpperYLine = 2,
        enAcDeflector_UpperYFrame = 3,
        enAcDeflector_LowerXLine = 4,
        enAcDeflector_LowerXFrame = 5,
        enAcDeflector_LowerYLine = 6,
        enAcDeflector_LowerYFrame = 7
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0005 {
        enIlluminationFreeSubMode_None = 0,
        enIlluminationFreeSubMode_C2Off = 1,
        enIlluminationFreeSubMode_C3Off = 2
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0006 {
        enIlluminationProbeSubMode_None = 0,
        enIlluminationProbeSubMode_NormalAngle = 1,
        enIlluminationProbeSubMode_LargeAngle = 2
    }

    /// <summary>
    /// Two values; enColumnOperatingMode adds 2 to 6.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0007 {
        enColumnOperatingMode_Tem = 0,
        enColumnOperatingMode_Stem = 1
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0008 {
        enProjectorMode_Imaging = 0,
        enProjectorMode_Diffraction = 1
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0066_0009 {
        enEftemMode_Off = 0,
        enEftemMode_On = 1
    }

    /// <summary>
    /// Values 0 to 6 match the first seven enDeflector members; enDeflector's 7 to 11 have no
    /// member here.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0077_0001 {
        enDeflector_BeamDcDeflector = 0,
        enDeflector_GunDcDeflector = 1,
        enDeflector_ImageDcDeflector = 2,
        enDeflector_CondenserDcDeflector = 3,
        enDeflector_BeamAcDeflector = 4,
        enDeflector_ImageAcDeflector = 5,
        enDeflector_XDcDeflector = 6
    }

    /// <summary>
    /// Ten values, 0 to 9; enStigmator continues at 10.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0107_0001 {
        enStigmator_GunStigmator = 0,
        enStigmator_CondenserStigmator = 1,
        enStigmator_ObjectiveStigmator = 2,
        enStigmator_ObjectiveStigmator3Fold = 3,
        enStigmator_DiffractionStigmator = 4,
        enStigmator_CondenserStigmator3Fold = 5,
        enStigmator_ProbeCorrectorB2Stigmator = 6,
        enStigmator_ImageCorrectorAstigmatismStigmator = 7,
        enStigmator_ProbeCorrectorAstigmatismStigmator = 8,
        enStigmator_XStigmator = 9
    }

    /// <summary>
    /// Sixteen values, 0 to 15, matching the start of enLens.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0112_0001 {
        enLens_C1Lens = 0,
        enLens_C2Lens = 1,
        enLens_C3Lens = 2,
        enLens_LorentzLens = 3,
        enLens_MiniCondenserLens = 4,
        enLens_ObjectiveLens = 5,
        enLens_DiffractionLens = 6,
        enLens_IntermediateLens = 7,
        enLens_P1Lens = 8,
        enLens_P2Lens = 9,
        enLens_ImageCorrectorADLLens = 10,
        enLens_XLens = 11,
        enLens_ImageCorrectorTL11Lens = 12,
        enLens_ImageCorrectorTL12Lens = 13,
        enLens_ImageCorrectorTL21Lens = 14,
        enLens_ImageCorrectorTL22Lens = 15
    }

    /// <summary>
    /// Six values; enObjectiveLensType adds 6 to 11.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0124_0001 {
        enObjectiveLensType_SuperTwin = 0,
        enObjectiveLensType_XTwin = 1,
        enObjectiveLensType_CryoTwin = 2,
        enObjectiveLensType_UltraTwin = 3,
        enObjectiveLensType_SPTwin = 4,
        enObjectiveLensType_SuperTwin_Prime = 5
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0131_0001 {
        enMagnificationSubMode_None = 0,
        enMagnificationSubMode_Ml = 1,
        enMagnificationSubMode_SA = 2,
        enMagnificationSubMode_Mh = 3
    }

    /// <summary>
    /// Starts with Ml at 0, unlike the enum above, where 0 is None and Ml is 1. A cast between the
    /// two therefore changes meaning: Ml here becomes None there.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0131_0002 {
        enObjectiveModeHmSubMode_Ml = 0,
        enObjectiveModeHmSubMode_SA = 1,
        enObjectiveModeHmSubMode_Mh = 2
    }

    /// <summary>
    /// Two states, the same as enOpticsDegradationState.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0159_0001 {
        enOpticsOperational = 0,
        enOpticsDegraded = 1
    }

    public enum __MIDL___MIDL_itf_IomOptics_0001_0164_0001 {
        enNormalization_Spotsize = 0,
        enNormalization_Intensity = 1,
        enNormalization_Objective = 2,
        enNormalization_Projector = 3,
        enNormalization_BeamBlanker = 4,
        enNormalization_ImageCorrector = 5,
        enNormalization_ProbeCorrector = 6
    }

    /// <summary>
    /// Three states, with 2 as Undefined; enForcedBlankState adds 3 and two aliases.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0170_0001 {
        ForcedBlankState_OFF = 0,
        ForcedBlankState_ON = 1,
        ForcedBlankState_Undefined = 2
    }

    /// <summary>
    /// Identical to ScanInput, including having no member for 0.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0170_0002 {
        ScanInputInternal = 1,
        ScanInputExternal1 = 2,
        ScanInputExternal2 = 3
    }

    /// <summary>
    /// This enum and the next have no named twin, so code uses these names directly. 0 marks a
    /// valid dose, and each value 1 to 7 names one reason it isn't.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0173_0001 {
        DoseCalculationResult_DoseValid = 0,
        DoseCalculationResult_ConfigurationNotSupported = 1,
        DoseCalculationResult_ModeNotSupported = 2,
        DoseCalculationResult_CalibrationInvalid = 3,
        DoseCalculationResult_SpotInvalid = 4,
        DoseCalculationResult_Error = 5,
        DoseCalculationResult_IlluminatedAreaTooSmall = 6,
        DoseCalculationResult_ObjectiveLensMismatch = 7
    }

    /// <summary>
    /// Same pattern: 0 is valid, and 1 to 4 name distinct calibration outcomes.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0173_0002 {
        DoseCalibrationResult_CalibrationValid = 0,
        DoseCalibrationResult_CalibrationUnknown = 1,
        DoseCalibrationResult_CalibrationNotCalibrated = 2,
        DoseCalibrationResult_OpticsMismatch = 3,
        DoseCalibrationResult_CalibrationError = 4
    }

    /// <summary>
    /// Four strategies, 0 to 3; enStemFocusStrategy adds 4 to 7.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0180_0001 {
        enStemFocusStrategy_Int = 0,
        enStemFocusStrategy_OL = 1,
        enStemFocusStrategy_Stepsizedependent = 2,
        enStemFocusStrategy_Int_OL = 3
    }

    /// <summary>
    /// Five states with Unknown at 0, so a default value reads as Unknown.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0189_0001 {
        BeamStopperState_Unknown = 0,
        BeamStopperState_Out = 1,
        BeamStopperState_In = 2,
        BeamStopperState_HalfIn = 3,
        BeamStopperState_Busy = 4
    }

    /// <summary>
    /// Starts at 1 like ScanInput, so 0 names no configuration.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomOptics_0001_0212_0001 {
        enColumnConfigurationId_LorentzMode = 1,
        enColumnConfigurationId_LorentzStemMode = 2,
        enColumnConfigurationId_ImageCorrector = 3,
        enColumnConfigurationId_ProbeCorrector = 4,
        enColumnConfigurationId_FringeFreeIllumination = 5,
        enColumnConfigurationId_MicroProbeStem = 6,
        enColumnConfigurationId_XLMode = 7,
        enColumnConfigurationId_FreeOfeControlMode = 8,
        enColumnConfigurationId_ElectroStaticBlanker = 9
    }

    /// <summary>
    /// Each member has the same number as in its __MIDL___ twin, with no aliases.
    /// </summary>
    public enum enAcDeflector {
        enAcDeflector_UpperXLine = 0,
        enAcDeflector_UpperXFrame = 1,
        enAcDeflector_UpperYLine = 2,
        enAcDeflector_UpperYFrame = 3,
        enAcDeflector_LowerXLine = 4,
        enAcDeflector_LowerXFrame = 5,
        enAcDeflector_LowerYLine = 6,
        enAcDeflector_LowerYFrame = 7
    }

    public enum enBeam {
        enBeam_Electron = 0,
        enBeam_Ion = 1
    }

    /// <summary>
    /// eBeamStopperIn and eBeamStopperOut are aliases of 2 and 1, so ToString on those values may
    /// print either name, and a switch can't list both names of one value as case labels.
    /// eBeamStopperMoving is set to 7 explicitly; left unset, it would follow eBeamStopperOut as 1
    /// + 1 = 2 and collide with In.
    /// </summary>
    public enum enBeamStopperState {
        BeamStopperState_Unknown = 0,
        BeamStopperState_Out = 1,
        BeamStopperState_In = 2,
        BeamStopperState_HalfIn = 3,
        BeamStopperState_Busy = 4,
        eBeamStopperAbortMove = 5,
        eBeamStopperAbortMovePending = 6,
        eBeamStopperIn = BeamStopperState_In,
        eBeamStopperMoving = 7,
        eBeamStopperOut = BeamStopperState_Out
    }

    /// <summary>
    /// Nine consecutive negative values, each one above the last from Busy to
    /// MotorizedAngleNotSupported, comparable with an HRESULT like the error codes above.
    /// </summary>
    public enum enBiprismErrors {
        enBiprismErrors_Busy = -2147220992,
        enBiprismErrors_OperationFailedTimeout = -2147220991,
        enBiprismErrors_OperationFailedHardwareError = -2147220990,
        enBiprismErrors_OperationNotAllowedInCurrenBiprismState = -2147220989,
        enBiprismErrors_OperationNotAllowedInCurrentBiprismVoltageState = -2147220988,
        enBiprismErrors_OperationNotAllowedInCurrentBiprismRotationState = -2147220987,
        enBiprismErrors_OperationCancelled = -2147220986,
        enBiprismErrors_HardwareError = -2147220985,
        enBiprismErrors_MotorizedAngleNotSupported = -2147220984
    }

    /// <summary>
    /// The e-prefixed members take 4 to 7 and alias none of 0 to 3.
    /// </summary>
    public enum enBiprismRotationState {
        enBiprismRotationState_Disabled = 0,
        enBiprismRotationState_Idle = 1,
        enBiprismRotationState_Rotating = 2,
        enBiprismRotationState_CancellingRotation = 3,
        eBiprismRotationStateNonLineMode = 4,
        eBiprismRotationStateNotAligned = 5,
        eBiprismRotationStateRotated = 6,
        eBiprismRotationStateWithoutAlignment = 7
    }

    /// <summary>
    /// Sixteen distinct values, 0 to 15, with no aliases; 0 is OfflineNotConnected, so an unset
    /// value reads as that.
    /// </summary>
    public enum enBiprismState {
        enBiprismState_OfflineNotConnected = 0,
        enBiprismState_OfflineConnecting = 1,
        enBiprismState_OfflineSynchronizing = 2,
        enBiprismState_Disabled = 3,
        enBiprismState_Enabled = 4,
        enBiprismState_TADService = 5,
        enBiprismState_Error = 6,
        enBiprismState_ShuttingDown = 7,
        eBiprismStateAlignedIn = 8,
        eBiprismStateAlignmentFailed = 9,
        eBiprismStateCloseToBlocking = 10,
        eBiprismStateIn = 11,
        eBiprismStateMoving = 12,
        eBiprismStateNotAligned = 13,
        eBiprismStateOut = 14,
        eBiprismStateUnknown = 15
    }

    /// <summary>
    /// Six distinct values, 0 to 5, with no aliases.
    /// </summary>
    public enum enBiprismVoltageState {
        enBiprismVoltageState_Disabled = 0,
        enBiprismVoltageState_Idle = 1,
        enBiprismVoltageState_SettingVoltage = 2,
        eBiprismVoltageSateEqualOrLessThanZero = 3,
        eBiprismVoltageSateSettable = 4,
        eBiprismVoltageSateUnknown = 5
    }

    /// <summary>
    /// Same values, 1 to 9, as its __MIDL___ twin, so 0 is unnamed here too.
    /// </summary>
    public enum enColumnConfigurationId {
        enColumnConfigurationId_LorentzMode = 1,
        enColumnConfigurationId_LorentzStemMode = 2,
        enColumnConfigurationId_ImageCorrector = 3,
        enColumnConfigurationId_ProbeCorrector = 4,
        enColumnConfigurationId_FringeFreeIllumination = 5,
        enColumnConfigurationId_MicroProbeStem = 6,
        enColumnConfigurationId_XLMode = 7,
        enColumnConfigurationId_FreeOfeControlMode = 8,
        enColumnConfigurationId_ElectroStaticBlanker = 9
    }

    /// <summary>
    /// All seven values are distinct, so eColModeImaging (3) and enColumnOperatingMode_Imaging (5)
    /// don't compare equal.
    /// </summary>
    public enum enColumnOperatingMode {
        enColumnOperatingMode_Tem = 0,
        enColumnOperatingMode_Stem = 1,
        eColModeDiffraction = 2,
        eColModeImaging = 3,
        enColumnOperatingModeAnalytical = 4,
        enColumnOperatingMode_Imaging = 5,
        enColumnOperatingMode_NanoProbe = 6
    }

    public enum enDarkFieldMode {
        enDarkFieldMode_Off = 0,
        enDarkFieldMode_DcDarkFieldXY = 1,
        enDarkFieldMode_DcDarkFieldConical = 2,
        enDarkFieldMode_AcDarkFieldStatic = 3,
        enDarkFieldMode_AcDarkFieldDynamic = 4
    }

    /// <summary>
    /// IXDcDeflector2.Id returns this type. enImageDcDeflector is another name for 2, while enImage
    /// is the separate value 11. GUN here is 10, unrelated to enStigmator.GUN, which is 11.
    /// </summary>
    public enum enDeflector {
        enDeflector_BeamDcDeflector = 0,
        enDeflector_GunDcDeflector = 1,
        enDeflector_ImageDcDeflector = 2,
        enDeflector_CondenserDcDeflector = 3,
        enDeflector_BeamAcDeflector = 4,
        enDeflector_ImageAcDeflector = 5,
        enDeflector_XDcDeflector = 6,
        BEAM = 7,
        BEAM_ACSHIFT = 8,
        COND_DCSHIFT = 9,
        GUN = 10,
        enImage = 11,
        enImageDcDeflector = enDeflector_ImageDcDeflector
    }

    /// <summary>
    /// Four names but only two values, 0 and 1.
    /// </summary>
    public enum enEftemMode {
        enEftemMode_Off = 0,
        enEftemMode_On = 1,
        eEftemModeOff = enEftemMode_Off,
        eEftemModeOn = enEftemMode_On
    }

    /// <summary>
    /// eForcedBlankOff and eForcedBlankOn alias 0 and 1; only eForcedBlankExternal adds a value, 3.
    /// </summary>
    public enum enForcedBlankState {
        ForcedBlankState_OFF = 0,
        ForcedBlankState_ON = 1,
        ForcedBlankState_Undefined = 2,
        eForcedBlankExternal = 3,
        eForcedBlankOff = ForcedBlankState_OFF,
        eForcedBlankOn = ForcedBlankState_ON
    }

    public enum enFreeOfeControlMode {
        enFreeOfeControlMode_Off = 0,
        enFreeOfeControlMode_On = 1
    }

    /// <summary>
    /// eHolographyModeOff aliases 0, but eHolographyModeon is its own value 2, so it doesn't equal
    /// enHolographyMode_On, which is 1.
    /// </summary>
    public enum enHolographyMode {
        enHolographyMode_Off = 0,
        enHolographyMode_On = 1,
        eHolographyModeOff = enHolographyMode_Off,
        eHolographyModeon = 2
    }

    /// <summary>
    /// Adds 3 to 6 after the shared 0 to 2, with no aliases.
    /// </summary>
    public enum enIlluminationFreeSubMode {
        enIlluminationFreeSubMode_None = 0,
        enIlluminationFreeSubMode_C2Off = 1,
        enIlluminationFreeSubMode_C3Off = 2,
        TECNAI_FREE_MODE_OFF = 3,
        eIlluminationFreeSubModePostSample = 4,
        eIlluminationFreeSubModePreSample = 5,
        eIlluminationFreeSubModeUnknown = 6
    }

    /// <summary>
    /// eIlluminationModeFree aliases 3; the other additions run 4 to 9 in order.
    /// </summary>
    public enum enIlluminationMode_e {
        enIlluminationMode_None = 0,
        enIlluminationMode_Parallel = 1,
        enIlluminationMode_Probe = 2,
        enIlluminationMode_Free = 3,
        TECNAI_PROBE_MODE = 4,
        eIlluminationModeFree = enIlluminationMode_Free,
        eIlluminationModeMicroProbe = 5,
        eIlluminationModeNanoProbe = 6,
        eIlluminationModeUnKnown = 7,
        enIlluminationMode_NoMode = 8,
        enIlluminationMode_SEM = 9
    }

    /// <summary>
    /// Adds 3 to 7 after the shared 0 to 2, with no aliases.
    /// </summary>
    public enum enIlluminationProbeSubMode {
        enIlluminationProbeSubMode_None = 0,
        enIlluminationProbeSubMode_NormalAngle = 1,
        enIlluminationProbeSubMode_LargeAngle = 2,
        eIlluminationProbeSubModePostCrossOver = 3,
        eIlluminationProbeSubModePreCrossOver = 4,
        eIlluminationProbeSubModePreCrossOverIllusion = 5,
        enIlluminationProbeSubMode_DiffractionProbe = 6,
        enIlluminationProbeSubMode_Probe = 7
    }

    /// <summary>
    /// Used by IXLens.Id and ProjectionLensExcitation.Id. C2 (16) and C3 (17) are distinct from
    /// enLens_C2Lens (1) and enLens_C3Lens (2), and LENS_C3 is a second name for 17.
    /// </summary>
    public enum enLens {
        enLens_C1Lens = 0,
        enLens_C2Lens = 1,
        enLens_C3Lens = 2,
        enLens_LorentzLens = 3,
        enLens_MiniCondenserLens = 4,
        enLens_ObjectiveLens = 5,
        enLens_DiffractionLens = 6,
        enLens_IntermediateLens = 7,
        enLens_P1Lens = 8,
        enLens_P2Lens = 9,
        enLens_ImageCorrectorADLLens = 10,
        enLens_XLens = 11,
        enLens_ImageCorrectorTL11Lens = 12,
        enLens_ImageCorrectorTL12Lens = 13,
        enLens_ImageCorrectorTL21Lens = 14,
        enLens_ImageCorrectorTL22Lens = 15,
        C2 = 16,
        C3 = 17,
        LENS_C3 = C3,
        LENS_OBJ = 18,
        MINICONDENSOR = 19,
        enLens5 = 20
    }

    /// <summary>
    /// Keeps the twin's 0 to 3 and adds 4 to 9.
    /// </summary>
    public enum enMagnificationSubMode {
        enMagnificationSubMode_None = 0,
        enMagnificationSubMode_Ml = 1,
        enMagnificationSubMode_SA = 2,
        enMagnificationSubMode_Mh = 3,
        eMagnificationSubModeLowMag = 4,
        eMagnificationSubModeMax = 5,
        eMagnificationSubModeOutLens = 6,
        eMagnificationSubModeSTEM = 7,
        enMagnificationSubModeTEMDiffraction = 8,
        enMagnificationSubModeTEMLowMag = 9
    }

    public enum enMonochromatorMode {
        enMonochromatorMode_None = 0,
        enMonochromatorMode_Unfiltered = 1,
        enMonochromatorMode_Filtered = 2
    }

    /// <summary>
    /// Keeps the twin's 0 to 6 and adds 7 to 11.
    /// </summary>
    public enum enNormalization {
        enNormalization_Spotsize = 0,
        enNormalization_Intensity = 1,
        enNormalization_Objective = 2,
        enNormalization_Projector = 3,
        enNormalization_BeamBlanker = 4,
        enNormalization_ImageCorrector = 5,
        enNormalization_ProbeCorrector = 6,
        NORMALIZATION_DF_DM_FIL = 7,
        NORMALIZATION_DM_FIL = 8,
        NORMALIZATION_IS_PRE_FIL = 9,
        NORMALIZATION_PLUNGER_FIL = 10,
        NORMALIZATION_STIG_FIL = 11
    }

    /// <summary>
    /// Keeps the twin's 0 to 2 and adds 3 to 5.
    /// </summary>
    public enum enObjectiveHmSubMode {
        enObjectiveModeHmSubMode_Ml = 0,
        enObjectiveModeHmSubMode_SA = 1,
        enObjectiveModeHmSubMode_Mh = 2,
        eObjectiveHmSubModeInHm = 3,
        eObjectiveHmSubModeOutHm = 4,
        eObjectiveHmSubModeOutHmEOS = 5
    }

    /// <summary>
    /// Keeps the twin's six values and adds 6 to 11.
    /// </summary>
    public enum enObjectiveLensType {
        enObjectiveLensType_SuperTwin = 0,
        enObjectiveLensType_XTwin = 1,
        enObjectiveLensType_CryoTwin = 2,
        enObjectiveLensType_UltraTwin = 3,
        enObjectiveLensType_SPTwin = 4,
        enObjectiveLensType_SuperTwin_Prime = 5,
        eObjectiveLensTypeAdvancedASTEM = 6,
        eObjectiveLensTypeAdvancedSTEM = 7,
        eObjectiveLensTypeLTA = 8,
        eObjectiveLensTypeSFA = 9,
        eObjectiveLensTypeSTA = 10,
        eObjectiveLensTypeSTD = 11
    }

    /// <summary>
    /// eObjModeLowMag and eObjModeMax alias 0 and 1; eObjModeOutLens is set to 5, so 3 and 4 have
    /// no name.
    /// </summary>
    public enum enObjectiveMode {
        enObjectiveMode_LM = 0,
        enObjectiveMode_HM = 1,
        enObjectiveMode_Lorentz = 2,
        eObjModeLowMag = enObjectiveMode_LM,
        eObjModeMax = enObjectiveMode_HM,
        eObjModeOutLens = 5
    }

    /// <summary>
    /// The state type carried by tag_OpticsStateInformation.opticsState.
    /// </summary>
    public enum enOpticsDegradationState {
        enOpticsOperational = 0,
        enOpticsDegraded = 1
    }

    /// <summary>
    /// Same names and values as __MIDL___MIDL_itf_IomOptics_0000_0000_0008.
    /// </summary>
    public enum enOpticsObjectModelErrorCodes {
        E_CALIBRATION_DATABASE_UNREADABLE = -2147155978,
        E_OUT_OF_RANGE = -2147155973,
        E_NOT_SUPPORTED = -2147155972,
        E_BUSY = -2147155970,
        E_NOT_ALLOWED = -2147155969,
        E_DETECTOR_POS_FACTOR_MISSING = -2147155968,
        E_MAGNIFICATION_NOT_CALIBRATED = -2147155967,
        E_WAIT_TIMEOUT = -2147155962,
        E_OPTICS_DEGRADED = -2147155961
    }

    /// <summary>
    /// Two states, with Idle at 0, so a default value reads as Idle.
    /// </summary>
    public enum enOpticsWobblerState {
        enOpticsWobblerState_Idle = 0,
        enOpticsWobblerState_Running = 1
    }

    /// <summary>
    /// Four waveforms, 0 to 3; a default value is Block.
    /// </summary>
    public enum enOpticsWobblerWaveForm {
        enOpticsWobblerWaveForm_Block = 0,
        enOpticsWobblerWaveForm_Sine = 1,
        enOpticsWobblerWaveForm_Ramp = 2,
        enOpticsWobblerWaveForm_SawTooth = 3
    }

    /// <summary>
    /// Adds 2 to 5 after the twin's 0 and 1, with no aliases.
    /// </summary>
    public enum enProbeMode {
        enProbeMode_Micro = 0,
        enProbeMode_Nano = 1,
        eProbeModeNonParallel = 2,
        eProbeModeParallel = 3,
        enProbeMode_Imaging = 4,
        enProbeMode_NanoProbe = 5
    }

    /// <summary>
    /// 0 has three names and 1 has two, so ToString on those values may return any of them. The
    /// TECNAI entries take 2 and 3, and enProjectorMode_Projector takes 4.
    /// </summary>
    public enum enProjectorMode {
        enProjectorMode_Imaging = 0,
        enProjectorMode_Diffraction = 1,
        ProjectorModeDiffraction = enProjectorMode_Diffraction,
        ProjectorModeImaging = enProjectorMode_Imaging,
        TECNAI_HIGHMAG_MODE = 2,
        TECNAI_LOWMAG_MODE = 3,
        enProjectorModeImaging = enProjectorMode_Imaging,
        enProjectorMode_Projector = 4
    }

    /// <summary>
    /// 0 is Undefined and Off is 1, so a default value is Undefined rather than Off;
    /// eSafetyBlankerStateOff aliases 1.
    /// </summary>
    public enum enSafetyBlankerState {
        enSafetyBlankerState_Undefined = 0,
        enSafetyBlankerState_Off = 1,
        enSafetyBlankerState_On = 2,
        eSafetyBlankerStateBlank = 3,
        eSafetyBlankerStateOff = enSafetyBlankerState_Off,
        eSafetyBlankerStateUnblank = 4
    }

    /// <summary>
    /// Adds 4 to 7 after the twin's 0 to 3.
    /// </summary>
    public enum enStemFocusStrategy {
        enStemFocusStrategy_Int = 0,
        enStemFocusStrategy_OL = 1,
        enStemFocusStrategy_Stepsizedependent = 2,
        enStemFocusStrategy_Int_OL = 3,
        eStemFocusStrategyAll = 4,
        eStemFocusStrategyC1C2 = 5,
        eStemFocusStrategyC1C2Obj_R = 6,
        eStemFocusStrategyObjOnly = 7
    }

    /// <summary>
    /// CONDENSER (10) and GUN (11) are separate from enStigmator_CondenserStigmator (1) and
    /// enStigmator_GunStigmator (0), so swapping one name for the other passes a different value.
    /// </summary>
    public enum enStigmator {
        enStigmator_GunStigmator = 0,
        enStigmator_CondenserStigmator = 1,
        enStigmator_ObjectiveStigmator = 2,
        enStigmator_ObjectiveStigmator3Fold = 3,
        enStigmator_DiffractionStigmator = 4,
        enStigmator_CondenserStigmator3Fold = 5,
        enStigmator_ProbeCorrectorB2Stigmator = 6,
        enStigmator_ImageCorrectorAstigmatismStigmator = 7,
        enStigmator_ProbeCorrectorAstigmatismStigmator = 8,
        enStigmator_XStigmator = 9,
        CONDENSER = 10,
        GUN = 11,
        STIG_C3_3FOLD = 12,
        STIG_C3_COARSE = 13,
        STIG_C3_COMA = 14,
        enStigmator_Diffraction = 15,
        enStigmator_Objective = 16,
        enStigmator_Swap = 17
    }

    /// <summary>
    /// Only two values; eXLModeOff and eXLModeOn are second names for them.
    /// </summary>
    public enum enXLMode {
        enXLMode_Off = 0,
        enXLMode_On = 1,
        eXLModeOff = enXLMode_Off,
        eXLModeOn = enXLMode_On
    }

    /// <summary>
    /// Adds 2 and 3 after the twin's 0 and 1, with no aliases.
    /// </summary>
    public enum enZoomMode {
        enZoomMode_Off = 0,
        enZoomMode_On = 1,
        TECNAI_BEAM_ZOOM = 2,
        TECNAI_NONE = 3
    }
}
