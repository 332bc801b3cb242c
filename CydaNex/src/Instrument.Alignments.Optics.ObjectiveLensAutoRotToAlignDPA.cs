/*
 * Supplies a catalogue of fixed string keys, each held by its own static class nested under
 * Instrument.Alignments.Optics, so that the C# path to a class mirrors the dotted text of its key.
 * Every nested class except ObjectiveLensAutoRot declares a const AsString and a static ToString
 * that returns that same constant. In most classes AsString is "Instrument.Alignments.Optics."
 * followed by the class name. Nothing here holds mutable state or runs logic, so no call order
 * matters and any member can be read at any time. Instrument, Alignments, Optics and
 * ObjectiveLensAutoRot are declared partial, so further declarations of those types merge into the
 * same types.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Optics
            {
                public static partial class ObjectiveLensAutoRot
                {
                    /// <summary>
                    /// Takes no arguments and returns the class's AsString member unchanged, so
                    /// ObjectiveLensAutoRot.ToString() and ObjectiveLensAutoRot.AsString give the
                    /// same key.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// From here on every class has the same shape: a const key plus a static ToString
                /// that returns it. A static class can be neither instantiated nor derived from, so
                /// these classes serve only as named holders, and code can reach a key through the
                /// class instead of retyping the literal.
                /// </summary>
                public static class ObjectiveLensCf1
                {
                    /// <summary>
                    /// A const string is copied into each assembly that reads it when that assembly
                    /// is compiled. Editing this text therefore reaches only callers that are
                    /// rebuilt, and an assembly built earlier keeps using the old key. The
                    /// namespace CydaNex is not part of the value, which starts at "Instrument".
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensCf1";
                    /// <summary>
                    /// This static method has the same name and empty parameter list as
                    /// object.ToString, which it hides. No instance of a static class can exist, so
                    /// ObjectiveLensCf1.ToString() binds here and returns the key text rather than
                    /// a type name.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensCf2
                {
                    /// <summary>
                    /// AsString is a constant expression, while ToString() is a method call. Only
                    /// the field can appear as a switch case label, an attribute argument or an
                    /// optional parameter's default. Anywhere a plain value is enough, both give
                    /// the same text.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensCf2";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensCf3
                {
                    /// <summary>
                    /// ObjectiveLensCf1, Cf2 and Cf3 differ only in their final digit. A hand-typed
                    /// literal that slips by one digit still compiles and names a neighbouring key,
                    /// whereas a misspelt class name is rejected by the compiler.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensCf3";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensRem
                {
                    /// <summary>
                    /// AsString and ToString() both return the same interned literal, so
                    /// object.ReferenceEquals on the two results is true as well as ordinary
                    /// equality. Callers should still compare with string equality, because a key
                    /// assembled at run time is a separate object.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensRem";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensOutput
                {
                    /// <summary>
                    /// ObjectiveLensOutput and ObjectiveOutput, declared further down, are separate
                    /// keys whose class names differ only by the word Lens. Picking the wrong class
                    /// compiles without complaint and yields the other key.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensOutput";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensSat1
                {
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensSat1";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensSat2
                {
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensSat2";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensSatLimit
                {
                    /// <summary>
                    /// The shared prefix "Instrument.Alignments.Optics." is 29 characters long.
                    /// Taking the substring from index 29 of this value gives
                    /// "ObjectiveLensSatLimit", and the same offset strips the prefix from every
                    /// key whose literal appears here.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensSatLimit";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveLensCurrent
                {
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensCurrent";
                    public static string ToString() { return AsString; }
                }

                public static class SourceTiltShiftAllowed
                {
                    /// <summary>
                    /// This class name begins with "SourceTilt", which is the name of a class near
                    /// the end. A StartsWith test against SourceTilt.AsString is therefore true for
                    /// this key as well, since "…Optics.SourceTiltShiftAllowed" starts with
                    /// "…Optics.SourceTilt". Only whole-string equality keeps the two apart.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.SourceTiltShiftAllowed";
                    public static string ToString() { return AsString; }
                }

                public static class UpperAttenuatorCorrectionX
                {
                    /// <summary>
                    /// Each axis has its own key, UpperAttenuatorCorrectionX here and
                    /// UpperAttenuatorCorrectionY next, so handling both axes takes two constants.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.UpperAttenuatorCorrectionX";
                    public static string ToString() { return AsString; }
                }

                public static class UpperAttenuatorCorrectionY
                {
                    public const string AsString = "Instrument.Alignments.Optics.UpperAttenuatorCorrectionY";
                    public static string ToString() { return AsString; }
                }

                public static class UpperAttenuatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.UpperAttenuatorOn";
                    public static string ToString() { return AsString; }
                }

                public static class UHRAmpTurns
                {
                    public const string AsString = "Instrument.Alignments.Optics.UHRAmpTurns";
                    public static string ToString() { return AsString; }
                }

                public static class ScanFieldX
                {
                    public const string AsString = "Instrument.Alignments.Optics.ScanFieldX";
                    public static string ToString() { return AsString; }
                }

                public static class UHRManualExcitation
                {
                    public const string AsString = "Instrument.Alignments.Optics.UHRManualExcitation";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The C2 trio here and the C3 trio after it use matching names with the digit
                /// swapped: AlignDeltaC2 and AlignDeltaC3, IsC2IsolationMode and IsC3IsolationMode,
                /// C2IsolationValue and C3IsolationValue.
                /// </summary>
                public static class AlignDeltaC2
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignDeltaC2";
                    public static string ToString() { return AsString; }
                }

                public static class IsC2IsolationMode
                {
                    /// <summary>
                    /// The Is prefix is part of the key text, "…Optics.IsC2IsolationMode", so a key
                    /// written as "…Optics.C2IsolationMode" does not match it.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.IsC2IsolationMode";
                    public static string ToString() { return AsString; }
                }

                public static class C2IsolationValue
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2IsolationValue";
                    public static string ToString() { return AsString; }
                }

                public static class AlignDeltaC3
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignDeltaC3";
                    public static string ToString() { return AsString; }
                }

                public static class IsC3IsolationMode
                {
                    public const string AsString = "Instrument.Alignments.Optics.IsC3IsolationMode";
                    public static string ToString() { return AsString; }
                }

                public static class C3IsolationValue
                {
                    public const string AsString = "Instrument.Alignments.Optics.C3IsolationValue";
                    public static string ToString() { return AsString; }
                }

                public static class C3AutoRotConst1
                {
                    /// <summary>
                    /// Casing is part of every key. This name spells "AutoRot" with a capital R, as
                    /// ObjectiveLensAutoRot does, while C2Autorot further down uses a lower-case r.
                    /// The string == operator is ordinal and case-sensitive, so "C3AutoRotConst1"
                    /// and "C3AutorotConst1" are unequal.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.C3AutoRotConst1";
                    public static string ToString() { return AsString; }
                }

                public static class ActivePoletipConfig
                {
                    public const string AsString = "Instrument.Alignments.Optics.ActivePoletipConfig";
                    public static string ToString() { return AsString; }
                }

                public static class AlignDeltaIpIndex
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignDeltaIpIndex";
                    public static string ToString() { return AsString; }
                }

                public static class AstigmatismMagnitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.AstigmatismMagnitude";
                    public static string ToString() { return AsString; }
                }

                public static class BeamBlankerEnabled
                {
                    /// <summary>
                    /// Flag-like names here end or begin in several ways: Enabled, On, Allowed,
                    /// IsOn, or a leading Is. A key therefore cannot be guessed from one naming
                    /// pattern, so look up the class instead of composing the text.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.BeamBlankerEnabled";
                    public static string ToString() { return AsString; }
                }

                public static class BeamShiftSum
                {
                    public const string AsString = "Instrument.Alignments.Optics.BeamShiftSum";
                    public static string ToString() { return AsString; }
                }

                public static class ColumnFieldConfigurationFile
                {
                    public const string AsString = "Instrument.Alignments.Optics.ColumnFieldConfigurationFile";
                    public static string ToString() { return AsString; }
                }

                public static class DCUpperOn
                {
                    /// <summary>
                    /// DCUpperOn and DCLowerOn differ only in Upper versus Lower. The same word
                    /// pair appears again in the TranslCurr2BeamShift keys, where it follows the
                    /// axis letter.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.DCUpperOn";
                    public static string ToString() { return AsString; }
                }

                public static class DCLowerOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.DCLowerOn";
                    public static string ToString() { return AsString; }
                }

                public static class DeltaC1CoeffLowKV
                {
                    /// <summary>
                    /// DeltaC1CoeffLowKV and DeltaC1CoeffStandard share the stem "DeltaC1Coeff" and
                    /// differ only after it. The upper-case "KV" is kept exactly in the key text.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.DeltaC1CoeffLowKV";
                    public static string ToString() { return AsString; }
                }

                public static class DeltaC1CoeffStandard
                {
                    public const string AsString = "Instrument.Alignments.Optics.DeltaC1CoeffStandard";
                    public static string ToString() { return AsString; }
                }

                public static class DPAGunTiltCalculatedOn
                {
                    /// <summary>
                    /// DPAGunTiltCalculatedOn and EnableRecalculationOfDPAGunTiltForAlignments both
                    /// contain "DPAGunTilt" but are separate keys. GunShiftCalculatedOn and
                    /// EnableRecalculationOfGunShiftForAlignments pair up the same way. A substring
                    /// search for "DPAGunTilt" finds both keys of the first pair.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.DPAGunTiltCalculatedOn";
                    public static string ToString() { return AsString; }
                }

                public static class DynamicMaxHFWOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.DynamicMaxHFWOn";
                    public static string ToString() { return AsString; }
                }

                public static class EucentricWorkingDistance
                {
                    public const string AsString = "Instrument.Alignments.Optics.EucentricWorkingDistance";
                    public static string ToString() { return AsString; }
                }

                public static class ExtractorVoltagePrevious
                {
                    public const string AsString = "Instrument.Alignments.Optics.ExtractorVoltagePrevious";
                    public static string ToString() { return AsString; }
                }

                public static class FastScanCorr
                {
                    public const string AsString = "Instrument.Alignments.Optics.FastScanCorr";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The words Lens, Focusing, Modulator, Objective and Output are combined in
                /// different orders across LensModulatorComputedAmplitude,
                /// FocusingModulatorOutputObjective, LensModulatorOutputObjective and
                /// ObjectiveModulatorAmplitude. Each is its own key, so the word order must be
                /// copied exactly.
                /// </summary>
                public static class LensModulatorComputedAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.LensModulatorComputedAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static class FocusingModulatorWD
                {
                    public const string AsString = "Instrument.Alignments.Optics.FocusingModulatorWD";
                    public static string ToString() { return AsString; }
                }

                public static class FocusingModulatorOutputObjective
                {
                    public const string AsString = "Instrument.Alignments.Optics.FocusingModulatorOutputObjective";
                    public static string ToString() { return AsString; }
                }

                public static class FocusingModulatorOnFwd
                {
                    public const string AsString = "Instrument.Alignments.Optics.FocusingModulatorOnFwd";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// FocusCorrectionAllowed and FocusCorrectionApplied, declared two classes apart,
                /// differ only in their last word. Both start with "Focus" and "Correction", so a
                /// mistyped ending names the other key.
                /// </summary>
                public static class FocusCorrectionAllowed
                {
                    public const string AsString = "Instrument.Alignments.Optics.FocusCorrectionAllowed";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenteringAllowed
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringAllowed";
                    public static string ToString() { return AsString; }
                }

                public static class FocusCorrectionApplied
                {
                    public const string AsString = "Instrument.Alignments.Optics.FocusCorrectionApplied";
                    public static string ToString() { return AsString; }
                }

                public static class FocusingCenteringCalibrationPreValue
                {
                    /// <summary>
                    /// The PreValue suffix is part of the key text, here and in
                    /// StigmatorCenteringXPreValue and StigmatorCenteringYPreValue. Dropping it
                    /// from those two names gives StigmatorCenteringX or StigmatorCenteringY
                    /// instead, which are different keys.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.FocusingCenteringCalibrationPreValue";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Three keys start with Force: this one, ForceOptiPlanNAlignUseCase and
                /// ForceStandardInOptiPlanNUseCase. Their names share words such as OptiPlan and
                /// UseCase, but no two of their texts are equal.
                /// </summary>
                public static class ForceOptiPlanLoVacInGeneralUseCase
                {
                    public const string AsString = "Instrument.Alignments.Optics.ForceOptiPlanLoVacInGeneralUseCase";
                    public static string ToString() { return AsString; }
                }

                public static class IMLExcitation
                {
                    /// <summary>
                    /// IMLExcitation is a prefix of IMLExcitationMaximum further down. As with
                    /// SourceTilt, only whole-string comparison tells the two keys apart.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.IMLExcitation";
                    public static string ToString() { return AsString; }
                }

                public static class IMLRemanenceResidual
                {
                    public const string AsString = "Instrument.Alignments.Optics.IMLRemanenceResidual";
                    public static string ToString() { return AsString; }
                }

                public static class LensAlignmentUILimitsMax
                {
                    /// <summary>
                    /// LensAlignmentUILimitsMax and LensAlignmentUILimitsMin are two separate keys
                    /// whose texts differ only in their last three letters.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.LensAlignmentUILimitsMax";
                    public static string ToString() { return AsString; }
                }

                public static class LensAlignmentUILimitsMin
                {
                    public const string AsString = "Instrument.Alignments.Optics.LensAlignmentUILimitsMin";
                    public static string ToString() { return AsString; }
                }

                public static class LensModulatorOutputObjective
                {
                    public const string AsString = "Instrument.Alignments.Optics.LensModulatorOutputObjective";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The four MagneticObjectiveHRInIMLCoef keys end in the digits 0 to 3. If a caller
                /// builds one from an index i as the prefix plus "MagneticObjectiveHRInIMLCoef"
                /// plus i, then i = 2 gives exactly MagneticObjectiveHRInIMLCoef2.AsString, and i =
                /// 4 matches none of them.
                /// </summary>
                public static class MagneticObjectiveHRInIMLCoef0
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveHRInIMLCoef0";
                    public static string ToString() { return AsString; }
                }

                public static class MagneticObjectiveHRInIMLCoef1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveHRInIMLCoef1";
                    public static string ToString() { return AsString; }
                }

                public static class MagneticObjectiveHRInIMLCoef2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveHRInIMLCoef2";
                    public static string ToString() { return AsString; }
                }

                public static class MagneticObjectiveHRInIMLCoef3
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveHRInIMLCoef3";
                    public static string ToString() { return AsString; }
                }

                public static class MagnificationCorrectionManual
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCorrectionManual";
                    public static string ToString() { return AsString; }
                }

                public static class MaxHFWGeneralValue
                {
                    public const string AsString = "Instrument.Alignments.Optics.MaxHFWGeneralValue";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveModulatorAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveModulatorAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectiveOutput
                {
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveOutput";
                    public static string ToString() { return AsString; }
                }

                public static class ObjectPosition
                {
                    public const string AsString = "Instrument.Alignments.Optics.ObjectPosition";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// RotationCorrectionManual and MagnificationCorrectionManual share the ending
                /// "CorrectionManual" and differ only in the leading word.
                /// </summary>
                public static class RotationCorrectionManual
                {
                    public const string AsString = "Instrument.Alignments.Optics.RotationCorrectionManual";
                    public static string ToString() { return AsString; }
                }

                public static class TriggerLensAlignmentSensitivityCalculation
                {
                    public const string AsString = "Instrument.Alignments.Optics.TriggerLensAlignmentSensitivityCalculation";
                    public static string ToString() { return AsString; }
                }

                public static class UseCaseInternal
                {
                    public const string AsString = "Instrument.Alignments.Optics.UseCaseInternal";
                    public static string ToString() { return AsString; }
                }

                public static class GunShiftCalculatedOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.GunShiftCalculatedOn";
                    public static string ToString() { return AsString; }
                }

                public static class ExtractorApertureDiameter
                {
                    public const string AsString = "Instrument.Alignments.Optics.ExtractorApertureDiameter";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The stigmator keys put the axis letter in different places. StigmatorXPosition
                /// and StigmatorXDac put it after Stigmator, StigmatorCenteringX puts it after
                /// Centering, and StigmatorCenterXPreValueCross puts it after Center. Where the
                /// letter sits in one key says nothing about another.
                /// </summary>
                public static class StigmatorXPosition
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorXPosition";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorYPosition
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorYPosition";
                    public static string ToString() { return AsString; }
                }

                public static class EnableRecalculationOfDPAGunTiltForAlignments
                {
                    public const string AsString = "Instrument.Alignments.Optics.EnableRecalculationOfDPAGunTiltForAlignments";
                    public static string ToString() { return AsString; }
                }

                public static class EnableRecalculationOfGunShiftForAlignments
                {
                    public const string AsString = "Instrument.Alignments.Optics.EnableRecalculationOfGunShiftForAlignments";
                    public static string ToString() { return AsString; }
                }

                public static class IMLFinalLensPosition
                {
                    /// <summary>
                    /// IMLFinalLensPosition, MagFinalLensPosition and ElFinalLensPosition share the
                    /// stem FinalLensPosition and differ in their leading word. The MisalignMag and
                    /// MisalignRot keys further down use the same three leading words, plus FEG and
                    /// C2.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.IMLFinalLensPosition";
                    public static string ToString() { return AsString; }
                }

                public static class MagFinalLensPosition
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagFinalLensPosition";
                    public static string ToString() { return AsString; }
                }

                public static class ElFinalLensPosition
                {
                    public const string AsString = "Instrument.Alignments.Optics.ElFinalLensPosition";
                    public static string ToString() { return AsString; }
                }

                public static class ShiftPerWDFocusCentering
                {
                    public const string AsString = "Instrument.Alignments.Optics.ShiftPerWDFocusCentering";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Freezer is a prefix of FreezerBehavior, declared next. Each is a complete key on
                /// its own.
                /// </summary>
                public static class Freezer
                {
                    public const string AsString = "Instrument.Alignments.Optics.Freezer";
                    public static string ToString() { return AsString; }
                }

                public static class FreezerBehavior
                {
                    public const string AsString = "Instrument.Alignments.Optics.FreezerBehavior";
                    public static string ToString() { return AsString; }
                }

                public static class ScanningPivotPointAltered
                {
                    public const string AsString = "Instrument.Alignments.Optics.ScanningPivotPointAltered";
                    public static string ToString() { return AsString; }
                }

                public static class ScanCoilsRatioK
                {
                    public const string AsString = "Instrument.Alignments.Optics.ScanCoilsRatioK";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// C1Shift and C2Shift differ in one digit. C2Shift is separate from the
                /// C2MisalignMag and C2MisalignRot keys that follow.
                /// </summary>
                public static class C1Shift
                {
                    public const string AsString = "Instrument.Alignments.Optics.C1Shift";
                    public static string ToString() { return AsString; }
                }

                public static class C2Shift
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2Shift";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Each Misalign group is a Mag key followed by a Rot key. Five groups keep this
                /// order: C2, FEG, ElFinalLens, IMLFinalLens and MagFinalLens.
                /// </summary>
                public static class C2MisalignMag
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2MisalignMag";
                    public static string ToString() { return AsString; }
                }

                public static class C2MisalignRot
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2MisalignRot";
                    public static string ToString() { return AsString; }
                }

                public static class FEGMisalignMag
                {
                    public const string AsString = "Instrument.Alignments.Optics.FEGMisalignMag";
                    public static string ToString() { return AsString; }
                }

                public static class FEGMisalignRot
                {
                    public const string AsString = "Instrument.Alignments.Optics.FEGMisalignRot";
                    public static string ToString() { return AsString; }
                }

                public static class ElFinalLensMisalignMag
                {
                    public const string AsString = "Instrument.Alignments.Optics.ElFinalLensMisalignMag";
                    public static string ToString() { return AsString; }
                }

                public static class ElFinalLensMisalignRot
                {
                    public const string AsString = "Instrument.Alignments.Optics.ElFinalLensMisalignRot";
                    public static string ToString() { return AsString; }
                }

                public static class IMLFinalLensMisalignMag
                {
                    public const string AsString = "Instrument.Alignments.Optics.IMLFinalLensMisalignMag";
                    public static string ToString() { return AsString; }
                }

                public static class IMLFinalLensMisalignRot
                {
                    public const string AsString = "Instrument.Alignments.Optics.IMLFinalLensMisalignRot";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// This name has "Mag" both at the start and at the end. The trailing Mag matches
                /// the MagFinalLensMisalignRot key declared next, as in the other Misalign groups.
                /// </summary>
                public static class MagFinalLensMisalignMag
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagFinalLensMisalignMag";
                    public static string ToString() { return AsString; }
                }

                public static class MagFinalLensMisalignRot
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagFinalLensMisalignRot";
                    public static string ToString() { return AsString; }
                }

                public static class GunShiftColumnDirection
                {
                    public const string AsString = "Instrument.Alignments.Optics.GunShiftColumnDirection";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Gun shift and gun tilt each have a plain ColumnDirection key and a longer
                /// PosAtEBA key, and the plain key is a prefix of the longer one.
                /// "…Optics.GunShiftColumnDirection" is 52 characters long and equals the first 52
                /// characters of this value. The tilt pair overlaps the same way over 51
                /// characters.
                /// </summary>
                public static class GunShiftColumnDirectionPosAtEBA
                {
                    public const string AsString = "Instrument.Alignments.Optics.GunShiftColumnDirectionPosAtEBA";
                    public static string ToString() { return AsString; }
                }

                public static class GunTiltColumnDirection
                {
                    public const string AsString = "Instrument.Alignments.Optics.GunTiltColumnDirection";
                    public static string ToString() { return AsString; }
                }

                public static class GunTiltColumnDirectionPosAtEBA
                {
                    public const string AsString = "Instrument.Alignments.Optics.GunTiltColumnDirectionPosAtEBA";
                    public static string ToString() { return AsString; }
                }

                public static class ParasiticDeflection
                {
                    public const string AsString = "Instrument.Alignments.Optics.ParasiticDeflection";
                    public static string ToString() { return AsString; }
                }

                public static class TipPosition
                {
                    public const string AsString = "Instrument.Alignments.Optics.TipPosition";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenteringCalculatedOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringCalculatedOn";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The keys from ATubeLensCorrectionFactor through VS_GADCorrectionFactor all end
                /// in CorrectionFactor. Their leading parts vary in style, using plain words,
                /// underscores or upper-case runs, and each key keeps its leading part exactly as
                /// written.
                /// </summary>
                public static class ATubeLensCorrectionFactor
                {
                    public const string AsString = "Instrument.Alignments.Optics.ATubeLensCorrectionFactor";
                    public static string ToString() { return AsString; }
                }

                public static class FiCorrectionFactor
                {
                    public const string AsString = "Instrument.Alignments.Optics.FiCorrectionFactor";
                    public static string ToString() { return AsString; }
                }

                public static class XRayConeCorrectionFactor
                {
                    public const string AsString = "Instrument.Alignments.Optics.XRayConeCorrectionFactor";
                    public static string ToString() { return AsString; }
                }

                public static class R_CLDCorrectionFactor
                {
                    /// <summary>
                    /// Here the underscore in the class name also appears in the key,
                    /// "…Optics.R_CLDCorrectionFactor". In the N_Beam and ImageShiftCorrection
                    /// classes below, an underscore in the name stands for a hyphen in the key
                    /// instead, and the class name alone cannot show which case applies.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.R_CLDCorrectionFactor";
                    public static string ToString() { return AsString; }
                }

                public static class R_DBSCorrectionFactor
                {
                    public const string AsString = "Instrument.Alignments.Optics.R_DBSCorrectionFactor";
                    public static string ToString() { return AsString; }
                }

                public static class VS_GADCorrectionFactor
                {
                    public const string AsString = "Instrument.Alignments.Optics.VS_GADCorrectionFactor";
                    public static string ToString() { return AsString; }
                }

                public static class IMLExcitationMaximum
                {
                    public const string AsString = "Instrument.Alignments.Optics.IMLExcitationMaximum";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenteringX
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringX";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenteringY
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringY";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The four DStigCenter…Cross keys cover every combination of the X or Y after
                /// DStigCenter with the X or Y after DGunShift. They are declared in the order X
                /// with X, X with Y, Y with X, Y with Y.
                /// </summary>
                public static class DStigCenterXDGunShiftXCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.DStigCenterXDGunShiftXCross";
                    public static string ToString() { return AsString; }
                }

                public static class DStigCenterXDGunShiftYCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.DStigCenterXDGunShiftYCross";
                    public static string ToString() { return AsString; }
                }

                public static class DStigCenterYDGunShiftXCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.DStigCenterYDGunShiftXCross";
                    public static string ToString() { return AsString; }
                }

                public static class DStigCenterYDGunShiftYCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.DStigCenterYDGunShiftYCross";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// This key spells "Centering", while StigmatorCenterXPreValueCross further down
                /// spells "Center" and adds Cross. Together with the Y versions, these are four
                /// distinct keys.
                /// </summary>
                public static class StigmatorCenteringXPreValue
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringXPreValue";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenteringYPreValue
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringYPreValue";
                    public static string ToString() { return AsString; }
                }

                public static class BeamPositionAtStigmatorDifference
                {
                    public const string AsString = "Instrument.Alignments.Optics.BeamPositionAtStigmatorDifference";
                    public static string ToString() { return AsString; }
                }

                public static class AutomaticUseCaseSwitchingIsOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.AutomaticUseCaseSwitchingIsOn";
                    public static string ToString() { return AsString; }
                }

                public static class IMLCurrent
                {
                    public const string AsString = "Instrument.Alignments.Optics.IMLCurrent";
                    public static string ToString() { return AsString; }
                }

                public static class IMLStageOffset
                {
                    public const string AsString = "Instrument.Alignments.Optics.IMLStageOffset";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Five modulators, A1, A2, A3, E1 and E2, each have an On key followed by an
                /// Amplitude key. Each key is the prefix plus the identifier plus ModulatorOn or
                /// ModulatorAmplitude, for example "…Optics.E2ModulatorAmplitude".
                /// </summary>
                public static class A1ModulatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.A1ModulatorOn";
                    public static string ToString() { return AsString; }
                }

                public static class A1ModulatorAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.A1ModulatorAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static class A2ModulatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.A2ModulatorOn";
                    public static string ToString() { return AsString; }
                }

                public static class A2ModulatorAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.A2ModulatorAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static class A3ModulatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.A3ModulatorOn";
                    public static string ToString() { return AsString; }
                }

                public static class A3ModulatorAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.A3ModulatorAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static class E1ModulatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.E1ModulatorOn";
                    public static string ToString() { return AsString; }
                }

                public static class E1ModulatorAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.E1ModulatorAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static class E2ModulatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.E2ModulatorOn";
                    public static string ToString() { return AsString; }
                }

                public static class E2ModulatorAmplitude
                {
                    public const string AsString = "Instrument.Alignments.Optics.E2ModulatorAmplitude";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The four TranslCurr2BeamShift keys put the axis letter before Lower or Upper and
                /// are declared in the order X Lower, X Upper, Y Lower, Y Upper. The digit 2 is
                /// part of each key's text.
                /// </summary>
                public static class TranslCurr2BeamShiftXLower
                {
                    public const string AsString = "Instrument.Alignments.Optics.TranslCurr2BeamShiftXLower";
                    public static string ToString() { return AsString; }
                }

                public static class TranslCurr2BeamShiftXUpper
                {
                    public const string AsString = "Instrument.Alignments.Optics.TranslCurr2BeamShiftXUpper";
                    public static string ToString() { return AsString; }
                }

                public static class TranslCurr2BeamShiftYLower
                {
                    public const string AsString = "Instrument.Alignments.Optics.TranslCurr2BeamShiftYLower";
                    public static string ToString() { return AsString; }
                }

                public static class TranslCurr2BeamShiftYUpper
                {
                    public const string AsString = "Instrument.Alignments.Optics.TranslCurr2BeamShiftYUpper";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// AstigmatismRotation and AstigmatismMagnitude share the Astigmatism stem but are
                /// declared far apart, so a search on that stem is needed to find both.
                /// </summary>
                public static class AstigmatismRotation
                {
                    public const string AsString = "Instrument.Alignments.Optics.AstigmatismRotation";
                    public static string ToString() { return AsString; }
                }

                public static class StigExcitation2Astigmatism
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigExcitation2Astigmatism";
                    public static string ToString() { return AsString; }
                }

                public static class ModelC3
                {
                    public const string AsString = "Instrument.Alignments.Optics.ModelC3";
                    public static string ToString() { return AsString; }
                }

                public static class ForceOptiPlanNAlignUseCase
                {
                    public const string AsString = "Instrument.Alignments.Optics.ForceOptiPlanNAlignUseCase";
                    public static string ToString() { return AsString; }
                }

                public static class ForceStandardInOptiPlanNUseCase
                {
                    public const string AsString = "Instrument.Alignments.Optics.ForceStandardInOptiPlanNUseCase";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// C# identifiers cannot contain a hyphen, so the class name uses an underscore
                /// where the key has "N-Beam". As a result, nameof(C0_Deflection_N_Beam) gives
                /// "C0_Deflection_N_Beam", which does not equal the last part of this key.
                /// </summary>
                public static class C0_Deflection_N_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_Deflection_N-Beam";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// In the N-Beam keys the underscore after C0 is kept and only the join between N
                /// and Beam is a hyphen. This class's key is therefore
                /// "…Optics.C0_VoltageDelta_N-Beam_MidCurrents".
                /// </summary>
                public static class C0_VoltageDelta_N_Beam_MidCurrents
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_VoltageDelta_N-Beam_MidCurrents";
                    public static string ToString() { return AsString; }
                }

                public static class C0_VoltageDelta_N_Beam_HighCurrents
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_VoltageDelta_N-Beam_HighCurrents";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// C0_DeltaIpIndexHighCurrents is the only C0 key without N-Beam, so its text
                /// matches its class name exactly, underscore included.
                /// </summary>
                public static class C0_DeltaIpIndexHighCurrents
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_DeltaIpIndexHighCurrents";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// In the two Isolation keys, the underscores after N-Beam stay as underscores, as
                /// in "…N-Beam_Isolation_Value". Unlike IsC2IsolationMode and C2IsolationValue,
                /// these keys carry underscores between their words.
                /// </summary>
                public static class C0_Deflection_N_Beam_Isolation_Value
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_Deflection_N-Beam_Isolation_Value";
                    public static string ToString() { return AsString; }
                }

                public static class C0_Deflection_N_Beam_Isolation_Mode
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_Deflection_N-Beam_Isolation_Mode";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// SlowC2Degauss and the three C2Degauss_… keys share the stem C2Degauss. The
                /// underscored ones keep the underscore in their key text, for example
                /// "…Optics.C2Degauss_Delay".
                /// </summary>
                public static class SlowC2Degauss
                {
                    public const string AsString = "Instrument.Alignments.Optics.SlowC2Degauss";
                    public static string ToString() { return AsString; }
                }

                public static class C2CurrentDirect
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2CurrentDirect";
                    public static string ToString() { return AsString; }
                }

                public static class C2Degauss_SlowReturnSpotSizeStep
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2Degauss_SlowReturnSpotSizeStep";
                    public static string ToString() { return AsString; }
                }

                public static class C2Degauss_Delay
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2Degauss_Delay";
                    public static string ToString() { return AsString; }
                }

                public static class C2Degauss_SlowReturnDelay
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2Degauss_SlowReturnDelay";
                    public static string ToString() { return AsString; }
                }

                public static class LoMagLensAlignmentPersistentTable
                {
                    public const string AsString = "Instrument.Alignments.Optics.LoMagLensAlignmentPersistentTable";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorXDac
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorXDac";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorYDac
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorYDac";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// This key is "…Optics.C2Autorot" with a lower-case r. It differs in case from the
                /// AutoRot spelling in C3AutoRotConst1 and ObjectiveLensAutoRot, and case-sensitive
                /// comparison treats the two spellings as different.
                /// </summary>
                public static class C2Autorot
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2Autorot";
                    public static string ToString() { return AsString; }
                }

                public static class StageBias
                {
                    public const string AsString = "Instrument.Alignments.Optics.StageBias";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// ImageShiftCorrection_CMI and ImageShiftCorrection_HV have a hyphen in their keys
                /// where the class name has an underscore. Replacing '_' with '-' in these class
                /// names recreates the two keys, but the same replacement on R_CLDCorrectionFactor
                /// or C2Degauss_Delay produces text that matches no key here.
                /// </summary>
                public static class ImageShiftCorrection_CMI
                {
                    public const string AsString = "Instrument.Alignments.Optics.ImageShiftCorrection-CMI";
                    public static string ToString() { return AsString; }
                }

                public static class ImageShiftCorrection_HV
                {
                    public const string AsString = "Instrument.Alignments.Optics.ImageShiftCorrection-HV";
                    public static string ToString() { return AsString; }
                }

                public static class ScanRot
                {
                    public const string AsString = "Instrument.Alignments.Optics.ScanRot";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenterXPreValueCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenterXPreValueCross";
                    public static string ToString() { return AsString; }
                }

                public static class StigmatorCenterYPreValueCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenterYPreValueCross";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// StigmatorPreValueCross has no axis letter, unlike the X and Y PreValueCross keys
                /// just above it, so all three are separate keys.
                /// </summary>
                public static class StigmatorPreValueCross
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorPreValueCross";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Dpa is written with a lower-case "pa", while AlignDPA two classes down and
                /// DPAGunTiltCalculatedOn use "DPA". Keys compare case-sensitively, so
                /// "…Optics.Dpa" does not equal "…Optics.DPA".
                /// </summary>
                public static class Dpa
                {
                    public const string AsString = "Instrument.Alignments.Optics.Dpa";
                    public static string ToString() { return AsString; }
                }

                public static class SourceTilt
                {
                    public const string AsString = "Instrument.Alignments.Optics.SourceTilt";
                    public static string ToString() { return AsString; }
                }

                public static class AlignDPA
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignDPA";
                    /// <summary>
                    /// Like every ToString here, this returns the constant itself, so
                    /// AlignDPA.ToString() == "Instrument.Alignments.Optics.AlignDPA" is true. The
                    /// method adds no formatting or prefix of its own.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }
            }
        }
    }
}
