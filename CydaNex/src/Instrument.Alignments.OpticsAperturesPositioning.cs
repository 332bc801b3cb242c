/*
 * Builds a tree of nested static classes under Instrument.Alignments, split into Optics, Apertures
 * and Positioning, where each class exists only to hold one text key. Each class has a const
 * AsString holding a dotted path and a static ToString that returns that same constant. Nesting
 * depth matches the dotted segments. Wherever the enclosing class has its own AsString, a child
 * key is the parent key plus a dot and one more segment. There is no state and no logic, so no
 * call order matters. The key text is not derived from the type names: some identifiers with
 * underscores carry hyphens in their keys, while others keep the underscore.
 */
using System;

namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Optics
            {
                /// <summary>
                /// Key for IpIndex. The literal repeats the path Instrument, Alignments, Optics and
                /// the class name, the pattern every plain Optics entry follows. Renaming the class
                /// leaves the key text unchanged, because the literal is what callers receive.
                /// </summary>
                public static class IpIndex
                { 
                    /// <summary>
                    /// AsString is const, so the compiler copies this literal into every assembly
                    /// that reads it. An edit to the text reaches those callers only after they are
                    /// rebuilt, and the constant can serve as a switch case label.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.IpIndex";
                    /// <summary>
                    /// The class is static and cannot be instantiated, so this method is called on
                    /// the type, as IpIndex.ToString(). It returns the full dotted key, whereas
                    /// nameof(IpIndex) would give only the final segment IpIndex.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for Objective. Its text is a plain prefix of the ObjectiveDegaussOn,
                /// ObjectiveLensOn, ObjectiveModulator and ObjectiveModulatorOn keys, so a bare
                /// StartsWith test on this value also matches those siblings. Appending a dot
                /// before matching avoids that, since nothing nests under Objective.
                /// </summary>
                public static class Objective
                { 
                    public const string AsString = "Instrument.Alignments.Optics.Objective";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for C2Value. C2DegaussOn, C2ConstRotation, FactorC2 and ModelC2 are siblings
                /// with their own keys, and none of those keys begins with this one.
                /// </summary>
                public static class C2Value
                { 
                    public const string AsString = "Instrument.Alignments.Optics.C2Value";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for C2DegaussOn. This class is a sibling of C2Value, not a child, so its key
                /// has exactly one segment after Optics.
                /// </summary>
                public static class C2DegaussOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.C2DegaussOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for C2ConstRotation. It shares only the text C2 after Optics with the other
                /// C2 keys, so exact comparisons never confuse them.
                /// </summary>
                public static class C2ConstRotation
                { 
                    public const string AsString = "Instrument.Alignments.Optics.C2ConstRotation";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ObjectiveDegaussOn, declared beside Objective rather than inside it. The
                /// shared start with the Objective key is purely textual, not a parent-child link.
                /// </summary>
                public static class ObjectiveDegaussOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveDegaussOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// X half of a pair with the next class; the axis letter is the only difference
                /// between the two keys. Both differ from the Magnification2BeamShiftX and Y keys
                /// further down, which spell the middle part another way.
                /// </summary>
                public static class MagnificationToBeamShiftCorrectionX
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationToBeamShiftCorrectionX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Y counterpart of the previous key. Swapping the X and Y classes by mistake still
                /// compiles, because both are plain strings of the same shape.
                /// </summary>
                public static class MagnificationToBeamShiftCorrectionY
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationToBeamShiftCorrectionY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for AlignDeltaC1. It is separate from the three C1Comp keys that follow and
                /// from ModelC1 later in Optics.
                /// </summary>
                public static class AlignDeltaC1
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AlignDeltaC1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// A hyphen is not allowed in a C# identifier, so the class name uses an
                /// underscore, but the key keeps the hyphen. Optics.C1Comp_CMI maps to the text
                /// Instrument.Alignments.Optics.C1Comp-CMI, so a key built from the type name would
                /// miss this entry.
                /// </summary>
                public static class C1Comp_CMI
                { 
                    public const string AsString = "Instrument.Alignments.Optics.C1Comp-CMI";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Second of the C1Comp trio. As with CMI, the identifier's underscore becomes a
                /// hyphen in the key, giving a final segment of C1Comp-HV.
                /// </summary>
                public static class C1Comp_HV
                { 
                    public const string AsString = "Instrument.Alignments.Optics.C1Comp-HV";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Third of the C1Comp trio. The suffix keeps the mixed case Ip, and ordinal string
                /// comparison is case-sensitive, so an IP spelling would not match.
                /// </summary>
                public static class C1Comp_Ip
                { 
                    public const string AsString = "Instrument.Alignments.Optics.C1Comp-Ip";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for PLinerInstalled. The capital P and L are kept exactly as written,
                /// because exact comparisons depend on case.
                /// </summary>
                public static class PLinerInstalled
                { 
                    public const string AsString = "Instrument.Alignments.Optics.PLinerInstalled";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for FactorC2. The C2 comes at the end here, so this key shares no prefix
                /// with C2Value or the other keys that start with C2.
                /// </summary>
                public static class FactorC2
                { 
                    public const string AsString = "Instrument.Alignments.Optics.FactorC2";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First of four indexed keys, Coef0 to Coef3. Each index is its own class with its
                /// own literal, so there is no collection to loop over; a further index would need
                /// a new class and key.
                /// </summary>
                public static class MagneticObjectiveCoef0
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveCoef0";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Index 1 of the MagneticObjectiveCoef series. Only the final digit separates it
                /// from its three siblings.
                /// </summary>
                public static class MagneticObjectiveCoef1
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveCoef1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Index 2 of the MagneticObjectiveCoef series. A digit typo in the class reference
                /// picks a neighbouring key without any compile error.
                /// </summary>
                public static class MagneticObjectiveCoef2
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveCoef2";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Index 3, the last of the four MagneticObjectiveCoef keys declared here.
                /// </summary>
                public static class MagneticObjectiveCoef3
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagneticObjectiveCoef3";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for AlignSourceShift. It shares the AlignSource start with AlignSourceTilt
                /// and AlignSourceMachineShift. None of the three is a prefix of another, since the
                /// text differs right after AlignSource.
                /// </summary>
                public static class AlignSourceShift
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AlignSourceShift";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for AlignSourceTilt, a sibling of the shift entries. It keeps its own
                /// four-segment key.
                /// </summary>
                public static class AlignSourceTilt
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AlignSourceTilt";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Repeats the CMI, HV and Ip suffixes of the C1Comp trio under a
                /// GunAlignTablesComp stem. Here too each underscore in the identifier becomes a
                /// hyphen in the key.
                /// </summary>
                public static class GunAlignTablesComp_CMI
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunAlignTablesComp-CMI";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// HV member of the GunAlignTablesComp trio. Its final segment is
                /// GunAlignTablesComp-HV, with a hyphen rather than the identifier's underscore.
                /// </summary>
                public static class GunAlignTablesComp_HV
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunAlignTablesComp-HV";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Ip member of the GunAlignTablesComp trio. It uses the same hyphen mapping and
                /// mixed-case suffix as C1Comp_Ip.
                /// </summary>
                public static class GunAlignTablesComp_Ip
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunAlignTablesComp-Ip";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// One of four GunDeflection keys that combine Lower or Upper with X or Y and end
                /// in Fwd. The later BeamDefl keys use the same Lower/Upper and X/Y pattern under a
                /// shorter stem, so the two sets never share a key.
                /// </summary>
                public static class GunDeflectionLowerXFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunDeflectionLowerXFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Lower and Y combination of the GunDeflection set. It differs from the previous
                /// key only in the axis letter.
                /// </summary>
                public static class GunDeflectionLowerYFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunDeflectionLowerYFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper and X combination of the GunDeflection set.
                /// </summary>
                public static class GunDeflectionUpperXFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunDeflectionUpperXFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper and Y combination, completing the four GunDeflection keys.
                /// </summary>
                public static class GunDeflectionUpperYFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunDeflectionUpperYFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First of four short keys, GLXCor, GLYCor, GUXCor and GUYCor, that differ only in
                /// their second and third letters. Copying the wrong one compiles cleanly and just
                /// selects a different key.
                /// </summary>
                public static class GLXCor
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GLXCor";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for GLYCor. It matches GLXCor except for the third letter.
                /// </summary>
                public static class GLYCor
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GLYCor";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for GUXCor. It matches GLXCor except for the second letter.
                /// </summary>
                public static class GUXCor
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GUXCor";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for GUYCor, the last of the four G..Cor keys.
                /// </summary>
                public static class GUYCor
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GUYCor";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its text is a plain prefix of the ImageShiftCorrectionTable key declared later,
                /// so a bare prefix match on this value also catches the table entry.
                /// </summary>
                public static class ImageShiftCorrection
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ImageShiftCorrection";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for MagneticLensAutorot. The segment ends in Autorot exactly, so any
                /// comparison must use that spelling.
                /// </summary>
                public static class MagneticLensAutorot
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagneticLensAutorot";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Uses the digit 2 in both the identifier and the key. This key is distinct from
                /// MagnificationToBeamShiftCorrectionX, so the two spellings cannot stand in for
                /// each other.
                /// </summary>
                public static class Magnification2BeamShiftX
                { 
                    public const string AsString = "Instrument.Alignments.Optics.Magnification2BeamShiftX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Y partner of Magnification2BeamShiftX. It also stays distinct from
                /// MagnificationToBeamShiftCorrectionY.
                /// </summary>
                public static class Magnification2BeamShiftY
                { 
                    public const string AsString = "Instrument.Alignments.Optics.Magnification2BeamShiftY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ImageShiftConversionFactorMeters2Current. The digit 2 sits inside the
                /// key text just as it does in the identifier.
                /// </summary>
                public static class ImageShiftConversionFactorMeters2Current
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ImageShiftConversionFactorMeters2Current";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for MaximumImageShiftCurrentMagnitude. It shares no prefix beyond Optics
                /// with the ImageShift keys, because it starts with Maximum.
                /// </summary>
                public static class MaximumImageShiftCurrentMagnitude
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MaximumImageShiftCurrentMagnitude";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Starts a run of MagnificationCalibration keys. Adjustment, FrameX, FrameY, LineX
                /// and LineY are all siblings under Optics rather than children of this class, so
                /// each key has exactly four dotted segments.
                /// </summary>
                public static class MagnificationCalibrationAdjustment
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCalibrationAdjustment";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// FrameX entry of the MagnificationCalibration run, paired with FrameY.
                /// </summary>
                public static class MagnificationCalibrationFrameX
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCalibrationFrameX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// FrameY entry; only the axis letter separates it from FrameX.
                /// </summary>
                public static class MagnificationCalibrationFrameY
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCalibrationFrameY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LineX entry of the MagnificationCalibration run, paired with LineY.
                /// </summary>
                public static class MagnificationCalibrationLineX
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCalibrationLineX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LineY entry, the last of the MagnificationCalibration keys.
                /// </summary>
                public static class MagnificationCalibrationLineY
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCalibrationLineY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for MagnificationCorrectionSaveConditions. Neither this key nor
                /// MagnificationCorrectionOn is a prefix of the other, since they split after
                /// MagnificationCorrection.
                /// </summary>
                public static class MagnificationCorrectionSaveConditions
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCorrectionSaveConditions";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// The short MagCorr keys near the end of Optics use a different stem. No MagCorr
                /// key passes a prefix test against this one, and none of them is a prefix of it.
                /// </summary>
                public static class MagnificationCorrectionOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationCorrectionOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Lower half of a Lower/Upper pair. These keys are separate from AttenuatorOn and
                /// the AttenuatorCorrection keys, whose segments start with Attenuator rather than
                /// Magnification.
                /// </summary>
                public static class MagnificationScanAttenuatorLower
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationScanAttenuatorLower";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper partner of MagnificationScanAttenuatorLower.
                /// </summary>
                public static class MagnificationScanAttenuatorUpper
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagnificationScanAttenuatorUpper";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Spells Wd in mixed case, while DeltaWD2DeltaHV later uses WD in capitals.
                /// Ordinal string equality is case-sensitive, so the exact casing of each literal
                /// must be kept.
                /// </summary>
                public static class DynamicWdCalibFactor
                { 
                    public const string AsString = "Instrument.Alignments.Optics.DynamicWdCalibFactor";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its key starts with the full text of the Ortho key declared later, so a bare
                /// StartsWith on the Ortho key matches this entry and OrthoUpper as well.
                /// </summary>
                public static class OrthoLower
                { 
                    public const string AsString = "Instrument.Alignments.Optics.OrthoLower";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper partner of OrthoLower. It also has the Ortho key as a textual prefix.
                /// </summary>
                public static class OrthoUpper
                { 
                    public const string AsString = "Instrument.Alignments.Optics.OrthoUpper";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for UpperToLowerAngle, a single four-segment Optics key.
                /// </summary>
                public static class UpperToLowerAngle
                { 
                    public const string AsString = "Instrument.Alignments.Optics.UpperToLowerAngle";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Declared under Optics even though a Positioning group exists below. The key text
                /// follows the literal, not the class location, so moving the class alone would not
                /// move the key.
                /// </summary>
                public static class StageRotationCalibration
                { 
                    public const string AsString = "Instrument.Alignments.Optics.StageRotationCalibration";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for MicroscopePersistency, kept exactly as spelled, since callers compare
                /// the literal text.
                /// </summary>
                public static class MicroscopePersistency
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MicroscopePersistency";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for MirrorModeOn, a plain four-segment Optics key.
                /// </summary>
                public static class MirrorModeOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MirrorModeOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Unlike most Optics entries, this class is also a parent. Its own key names the
                /// node, and each nested class extends that key with a dot and one segment.
                /// </summary>
                public static class ApplyColumnPreset
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset";
                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Adds the segment LandingEnergy to
                    /// Instrument.Alignments.Optics.ApplyColumnPreset, giving a five-segment key.
                    /// </summary>
                    public static class LandingEnergy
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.LandingEnergy";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Spot here is a child of ApplyColumnPreset, so its key differs from the
                    /// SpotSize key directly under Optics. Code outside ApplyColumnPreset must
                    /// refer to it as ApplyColumnPreset.Spot.
                    /// </summary>
                    public static class Spot
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.Spot";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Distinct from the BeamDecelerationOn key directly under Optics. Both the
                    /// parent segment and the ModeOn ending differ.
                    /// </summary>
                    public static class BeamDecelerationModeOn
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.BeamDecelerationModeOn";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Child StageBias key, separate from FineStageBias under Optics. Both the
                    /// parent path and the name differ.
                    /// </summary>
                    public static class StageBias
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.StageBias";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Named WorkingDistance; the Positioning group has a differently spelled
                    /// WorkDistance key, and the two never match each other.
                    /// </summary>
                    public static class WorkingDistance
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.WorkingDistance";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for CompoundLensFilterIsOn. It shares the CompoundLensFilter stem with
                    /// the next key, but neither key is a prefix of the other.
                    /// </summary>
                    public static class CompoundLensFilterIsOn
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.CompoundLensFilterIsOn";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// ThresholdEnergy partner of the CompoundLensFilter pair under
                    /// ApplyColumnPreset.
                    /// </summary>
                    public static class CompoundLensFilterThresholdEnergy
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.CompoundLensFilterThresholdEnergy";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for BeamCurrentIndex, five segments long under ApplyColumnPreset.
                    /// </summary>
                    public static class BeamCurrentIndex
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.BeamCurrentIndex";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for Hint under ApplyColumnPreset. Because the class is nested, outside
                    /// code writes ApplyColumnPreset.Hint to reach it.
                    /// </summary>
                    public static class Hint
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.Hint";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Both a child of ApplyColumnPreset and the parent of AvailableStates. Its key
                    /// is five segments long, and AvailableStates adds a sixth.
                    /// </summary>
                    public static class LensMode
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.LensMode";
                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// One of three classes named AvailableStates, the others under
                        /// RecommendedDetector.Type and RecommendedDetector.Mode. They differ only
                        /// by their enclosing classes, so references must qualify them; their keys
                        /// differ in the segments before the last.
                        /// </summary>
                        public static class AvailableStates
                        { 
                            public const string AsString = "Instrument.Alignments.Optics.ApplyColumnPreset.LensMode.AvailableStates";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }
                }

                /// <summary>
                /// Key for ModelC1, a four-segment key separate from AlignDeltaC1 and the C1Comp
                /// entries.
                /// </summary>
                public static class ModelC1
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ModelC1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ModelC2, the companion of ModelC1, which differs from it only in the
                /// final digit.
                /// </summary>
                public static class ModelC2
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ModelC2";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First of four Force keys ending in UseCase, alongside OptiTilt, Analytical and
                /// VolumeScopeHiVac. ForceFishEyeInOptiTilt later shares the Force start but not
                /// the UseCase ending.
                /// </summary>
                public static class ForceOptiPlanInGeneralUseCase
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ForceOptiPlanInGeneralUseCase";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Differs from ForceOptiPlanInGeneralUseCase only in the word after Opti.
                /// </summary>
                public static class ForceOptiTiltInGeneralUseCase
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ForceOptiTiltInGeneralUseCase";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Uses InStandardUseCase rather than InGeneralUseCase, so exact matches must keep
                /// that word.
                /// </summary>
                public static class ForceAnalyticalInStandardUseCase
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ForceAnalyticalInStandardUseCase";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for SpotLimitIsolationOn. It shares only the Spot start with SpotSize, and
                /// neither key is a prefix of the other.
                /// </summary>
                public static class SpotLimitIsolationOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.SpotLimitIsolationOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for LoMagLensAlignment. LoMag is spelled in mixed case, which exact
                /// comparisons depend on.
                /// </summary>
                public static class LoMagLensAlignment
                { 
                    public const string AsString = "Instrument.Alignments.Optics.LoMagLensAlignment";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for LoMagBoost. It shares the LoMag stem with the previous key without being
                /// a prefix of it.
                /// </summary>
                public static class LoMagBoost
                { 
                    public const string AsString = "Instrument.Alignments.Optics.LoMagBoost";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Fourth of the Force...UseCase keys. HiVac keeps its mixed case in both the
                /// identifier and the literal.
                /// </summary>
                public static class ForceVolumeScopeHiVacUseCase
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ForceVolumeScopeHiVacUseCase";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ZeroToImageShiftOn. It starts with Zero rather than ImageShift, so
                /// prefix tests on the ImageShift keys never catch it.
                /// </summary>
                public static class ZeroToImageShiftOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ZeroToImageShiftOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// X half of the StigmatorPosCenter pair; only the axis letter separates it from
                /// the next key.
                /// </summary>
                public static class StigmatorXPosCenter
                { 
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorXPosCenter";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Y half of the StigmatorPosCenter pair.
                /// </summary>
                public static class StigmatorYPosCenter
                { 
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorYPosCenter";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper half of the StigmatorCentering...Computed pair. The Upper or Lower word
                /// sits in the middle of the segment, not at the end.
                /// </summary>
                public static class StigmatorCenteringUpperComputed
                { 
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringUpperComputed";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Lower half of the StigmatorCentering...Computed pair.
                /// </summary>
                public static class StigmatorCenteringLowerComputed
                { 
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorCenteringLowerComputed";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for LensAlignmentGunShift. It is separate from GunShiftCorrectionAlignment,
                /// which uses the same words in a different order.
                /// </summary>
                public static class LensAlignmentGunShift
                { 
                    public const string AsString = "Instrument.Alignments.Optics.LensAlignmentGunShift";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// X half of a pair whose only difference is the axis letter before Coef.
                /// </summary>
                public static class MaxMagneticIndInDipoleXCoef
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MaxMagneticIndInDipoleXCoef";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Y half of the MaxMagneticIndInDipole pair.
                /// </summary>
                public static class MaxMagneticIndInDipoleYCoef
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MaxMagneticIndInDipoleYCoef";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for GunShiftCorrectionAlignment, distinct from LensAlignmentGunShift despite
                /// the shared words.
                /// </summary>
                public static class GunShiftCorrectionAlignment
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunShiftCorrectionAlignment";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for FilterBias. It is separate from both StageBias under ApplyColumnPreset
                /// and FineStageBias under Optics.
                /// </summary>
                public static class FilterBias
                { 
                    public const string AsString = "Instrument.Alignments.Optics.FilterBias";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First of four indexed IMLCoef keys, from 0 to 3. As with the
                /// MagneticObjectiveCoef series, each index is a separate class, and the series
                /// cannot be enumerated.
                /// </summary>
                public static class IMLCoef0
                { 
                    public const string AsString = "Instrument.Alignments.Optics.IMLCoef0";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Index 1 of the IMLCoef series.
                /// </summary>
                public static class IMLCoef1
                { 
                    public const string AsString = "Instrument.Alignments.Optics.IMLCoef1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Index 2 of the IMLCoef series.
                /// </summary>
                public static class IMLCoef2
                { 
                    public const string AsString = "Instrument.Alignments.Optics.IMLCoef2";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Index 3, the last IMLCoef key declared here.
                /// </summary>
                public static class IMLCoef3
                { 
                    public const string AsString = "Instrument.Alignments.Optics.IMLCoef3";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Shares the IML start with the coefficient keys, while the two LensModulator keys
                /// later put IML at the end of their names. Neither placement makes one key a
                /// prefix of another.
                /// </summary>
                public static class IMLTurns
                { 
                    public const string AsString = "Instrument.Alignments.Optics.IMLTurns";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for BeamPositionAtStigmator. It starts with Beam, so prefix tests on the
                /// Stigmator keys do not catch it.
                /// </summary>
                public static class BeamPositionAtStigmator
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamPositionAtStigmator";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ResetGunTiltDriftSuppressionRat. The final segment ends in Rat exactly
                /// as written, and only that spelling matches.
                /// </summary>
                public static class ResetGunTiltDriftSuppressionRat
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ResetGunTiltDriftSuppressionRat";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ObjExcitationGeneralValue. Obj is followed directly by E, so a prefix
                /// test on the Objective key does not match it.
                /// </summary>
                public static class ObjExcitationGeneralValue
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ObjExcitationGeneralValue";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Parent of the Type and Mode subtrees. Its own key is four segments long, each
                /// child adds one segment, and each AvailableStates adds a sixth.
                /// </summary>
                public static class RecommendedDetector
                { 
                    public const string AsString = "Instrument.Alignments.Optics.RecommendedDetector";
                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Inside RecommendedDetector and its nested classes, the simple name Type
                    /// binds to this class rather than System.Type. Code written there that needs
                    /// the framework type must qualify it.
                    /// </summary>
                    public static class Type
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.RecommendedDetector.Type";
                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// AvailableStates under Type, ending in
                        /// RecommendedDetector.Type.AvailableStates. It is distinct from the Mode
                        /// and LensMode classes of the same name.
                        /// </summary>
                        public static class AvailableStates
                        { 
                            public const string AsString = "Instrument.Alignments.Optics.RecommendedDetector.Type.AvailableStates";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }

                    /// <summary>
                    /// Mode child of RecommendedDetector, a sibling of Type with a parallel
                    /// AvailableStates child.
                    /// </summary>
                    public static class Mode
                    { 
                        public const string AsString = "Instrument.Alignments.Optics.RecommendedDetector.Mode";
                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// AvailableStates under Mode. Its key differs from the Type version only
                        /// in the fifth segment.
                        /// </summary>
                        public static class AvailableStates
                        { 
                            public const string AsString = "Instrument.Alignments.Optics.RecommendedDetector.Mode.AvailableStates";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }
                }

                /// <summary>
                /// First of four BeamDefl keys that mirror the GunDeflection set with Lower or
                /// Upper, X or Y and a Fwd ending. The shorter Defl stem keeps every key distinct
                /// from its GunDeflection counterpart.
                /// </summary>
                public static class BeamDeflLowerXFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamDeflLowerXFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Lower and Y combination of the BeamDefl set.
                /// </summary>
                public static class BeamDeflLowerYFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamDeflLowerYFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper and X combination of the BeamDefl set.
                /// </summary>
                public static class BeamDeflUpperXFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamDeflUpperXFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Upper and Y combination, completing the four BeamDefl keys.
                /// </summary>
                public static class BeamDeflUpperYFwd
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamDeflUpperYFwd";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for IXOS, kept in capitals exactly as in the literal.
                /// </summary>
                public static class IXOS
                { 
                    public const string AsString = "Instrument.Alignments.Optics.IXOS";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for DPAMax. It shares the DPA start with DPAService, and neither key is a
                /// prefix of the other.
                /// </summary>
                public static class DPAMax
                { 
                    public const string AsString = "Instrument.Alignments.Optics.DPAMax";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for CrossOverZoomRecommended, with the capital O inside CrossOver kept as
                /// written.
                /// </summary>
                public static class CrossOverZoomRecommended
                { 
                    public const string AsString = "Instrument.Alignments.Optics.CrossOverZoomRecommended";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Uses capital WD and HV joined by the digit 2. This casing differs from
                /// DynamicWdCalibFactor, and case-sensitive comparison treats them as unrelated
                /// text.
                /// </summary>
                public static class DeltaWD2DeltaHV
                { 
                    public const string AsString = "Instrument.Alignments.Optics.DeltaWD2DeltaHV";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for DPAService, the companion of DPAMax.
                /// </summary>
                public static class DPAService
                { 
                    public const string AsString = "Instrument.Alignments.Optics.DPAService";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ATubeOvercurrentProtectionIsEnabled. It is a single four-segment Optics
                /// key.
                /// </summary>
                public static class ATubeOvercurrentProtectionIsEnabled
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ATubeOvercurrentProtectionIsEnabled";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for StaticPoletipConfig; poletip is lowercase after the capital P.
                /// </summary>
                public static class StaticPoletipConfig
                { 
                    public const string AsString = "Instrument.Alignments.Optics.StaticPoletipConfig";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First of two LensModulator keys ending in IML. OutputIML and
                /// ComputedAmplitudeIML differ right after LensModulator.
                /// </summary>
                public static class LensModulatorOutputIML
                { 
                    public const string AsString = "Instrument.Alignments.Optics.LensModulatorOutputIML";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Companion of LensModulatorOutputIML. It shares the LensModulator stem without
                /// being a prefix of it.
                /// </summary>
                public static class LensModulatorComputedAmplitudeIML
                { 
                    public const string AsString = "Instrument.Alignments.Optics.LensModulatorComputedAmplitudeIML";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for CoulombTubeOn, a plain four-segment Optics key.
                /// </summary>
                public static class CoulombTubeOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.CoulombTubeOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for CondenserLensesOn, with the plural Lenses that exact matches must keep.
                /// </summary>
                public static class CondenserLensesOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.CondenserLensesOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ObjectiveLensOn. Its text begins with the Objective key, so a bare
                /// prefix match on Objective also catches it.
                /// </summary>
                public static class ObjectiveLensOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Third AlignSource key. It puts Machine between AlignSource and Shift, so the
                /// AlignSourceShift key is not a prefix of it.
                /// </summary>
                public static class AlignSourceMachineShift
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AlignSourceMachineShift";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Unlike the C1Comp and GunAlignTablesComp entries, this key keeps the underscore,
                /// ending in AlignPLA_Centering. Underscore-to-hyphen mapping therefore cannot be
                /// applied blindly across this file.
                /// </summary>
                public static class AlignPLA_Centering
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AlignPLA_Centering";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for FinalLensCentering, separate from AlignPLA_Centering.
                /// </summary>
                public static class FinalLensCentering
                { 
                    public const string AsString = "Instrument.Alignments.Optics.FinalLensCentering";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for GunTiltTable. ResetGunTiltTable later contains this text after Reset,
                /// but it is not a prefix match because the Reset key starts differently.
                /// </summary>
                public static class GunTiltTable
                { 
                    public const string AsString = "Instrument.Alignments.Optics.GunTiltTable";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Carries the ImageShiftCorrection key as a leading substring, followed by Table.
                /// </summary>
                public static class ImageShiftCorrectionTable
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ImageShiftCorrectionTable";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for BeamShift. The Magnification keys that contain BeamShift start with
                /// other text, so this key is not a prefix of them.
                /// </summary>
                public static class BeamShift
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamShift";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Directly under Optics and ending in On. ApplyColumnPreset.BeamDecelerationModeOn
                /// is a different, five-segment key.
                /// </summary>
                public static class BeamDecelerationOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.BeamDecelerationOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its text extends the ObjectiveModulator key declared later by two letters, so a
                /// bare prefix test on that key matches this one too.
                /// </summary>
                public static class ObjectiveModulatorOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveModulatorOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its text is a prefix of both OrthoLower and OrthoUpper, so matching this entry
                /// alone calls for an exact comparison.
                /// </summary>
                public static class Ortho
                { 
                    public const string AsString = "Instrument.Alignments.Optics.Ortho";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for SpotSize directly under Optics, not the ApplyColumnPreset.Spot child.
                /// </summary>
                public static class SpotSize
                { 
                    public const string AsString = "Instrument.Alignments.Optics.SpotSize";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for AttenuatorOn. It is not a prefix of the AttenuatorCorrection keys, since
                /// On and Correction differ right after Attenuator.
                /// </summary>
                public static class AttenuatorOn
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AttenuatorOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// X half of the AttenuatorCorrection pair.
                /// </summary>
                public static class AttenuatorCorrectionX
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AttenuatorCorrectionX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Y half of the AttenuatorCorrection pair.
                /// </summary>
                public static class AttenuatorCorrectionY
                { 
                    public const string AsString = "Instrument.Alignments.Optics.AttenuatorCorrectionY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its text is a prefix of the DoubleSpotCompensationPFibLowKV key, so a bare
                /// StartsWith on this value matches both entries.
                /// </summary>
                public static class DoubleSpotCompensationPFib
                { 
                    public const string AsString = "Instrument.Alignments.Optics.DoubleSpotCompensationPFib";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Extends the previous key with LowKV, with K and V both in capitals.
                /// </summary>
                public static class DoubleSpotCompensationPFibLowKV
                { 
                    public const string AsString = "Instrument.Alignments.Optics.DoubleSpotCompensationPFibLowKV";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// The only Force key here that does not end in UseCase. It refers to OptiTilt by
                /// name but is a separate key from ForceOptiTiltInGeneralUseCase.
                /// </summary>
                public static class ForceFishEyeInOptiTilt
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ForceFishEyeInOptiTilt";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ObjectiveModulator. It is a textual prefix of ObjectiveModulatorOn and
                /// itself begins with the Objective key.
                /// </summary>
                public static class ObjectiveModulator
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveModulator";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for ResetGunTiltTable, separate from GunTiltTable and from
                /// ResetGunTiltDriftSuppressionRat.
                /// </summary>
                public static class ResetGunTiltTable
                { 
                    public const string AsString = "Instrument.Alignments.Optics.ResetGunTiltTable";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for UHRIsAllowed, with UHR kept in capitals.
                /// </summary>
                public static class UHRIsAllowed
                { 
                    public const string AsString = "Instrument.Alignments.Optics.UHRIsAllowed";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for FineStageBias directly under Optics, separate from
                /// ApplyColumnPreset.StageBias.
                /// </summary>
                public static class FineStageBias
                { 
                    public const string AsString = "Instrument.Alignments.Optics.FineStageBias";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First of five MagCorr keys: Valid, Erase, Save, Load and AddRecord. Each is a
                /// sibling with its own literal.
                /// </summary>
                public static class MagCorrValid
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagCorrValid";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Erase member of the MagCorr set.
                /// </summary>
                public static class MagCorrErase
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagCorrErase";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Save member of the MagCorr set. It is separate from
                /// MagnificationCorrectionSaveConditions, since the stems differ.
                /// </summary>
                public static class MagCorrSave
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagCorrSave";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Load member of the MagCorr set.
                /// </summary>
                public static class MagCorrLoad
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagCorrLoad";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// AddRecord member, the last MagCorr key and the last Optics entry in this file.
                /// </summary>
                public static class MagCorrAddRecord
                { 
                    public const string AsString = "Instrument.Alignments.Optics.MagCorrAddRecord";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// Apertures is not declared partial, so every member it has must sit in this one
            /// declaration. It carries its own key, which each child extends with a dot and one
            /// segment.
            /// </summary>
            public static class Apertures
            {

                /// <summary>
                /// Root key of the Apertures subtree. Every child key in this class begins with
                /// this text followed by a dot.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Apertures";
                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// First of three ApertureMechanism keys, ending in BAA, FIB and SEM. They differ
                /// only after ApertureMechanism, so none is a prefix of another.
                /// </summary>
                public static class ApertureMechanismBAA
                {
                    public const string AsString = "Instrument.Alignments.Apertures.ApertureMechanismBAA";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// FIB member of the ApertureMechanism set.
                /// </summary>
                public static class ApertureMechanismFIB
                {
                    public const string AsString = "Instrument.Alignments.Apertures.ApertureMechanismFIB";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its text is a prefix of the IBeamApertureIndexIgnoringAvailability_BAA key, so a
                /// bare StartsWith on this value matches both.
                /// </summary>
                public static class IBeamApertureIndexIgnoringAvailability
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamApertureIndexIgnoringAvailability";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// A prefix of IBeamAperturePositions, IBeamAperturePosition_BAA and
                /// IBeamAperturePositions_BAA, so a bare StartsWith on this value matches all four
                /// keys. Exact comparison tells them apart.
                /// </summary>
                public static class IBeamAperturePosition
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamAperturePosition";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Plural form, distinct from IBeamAperturePosition by one trailing letter. It is
                /// also a prefix of IBeamAperturePositions_BAA.
                /// </summary>
                public static class IBeamAperturePositions
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamAperturePositions";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// The _BAA suffix keeps its underscore in the key, unlike the hyphenated Optics
                /// entries. The literal matches the identifier character for character.
                /// </summary>
                public static class IBeamApertureIndexIgnoringAvailability_BAA
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamApertureIndexIgnoringAvailability_BAA";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// _BAA variant of IBeamAperturePosition, with the same underscore in both the
                /// identifier and the key.
                /// </summary>
                public static class IBeamAperturePosition_BAA
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamAperturePosition_BAA";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// _BAA variant of IBeamAperturePositions. Its literal ends in Positions_BAA
                /// exactly.
                /// </summary>
                public static class IBeamAperturePositions_BAA
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamAperturePositions_BAA";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for IBeamApertureStripDefinition. It has no _BAA counterpart among the
                /// classes here.
                /// </summary>
                public static class IBeamApertureStripDefinition
                {
                    public const string AsString = "Instrument.Alignments.Apertures.IBeamApertureStripDefinition";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for EBeamSecondsLeftToEndDriftCorrection, kept separate from the
                /// EBeamAperture keys by its different stem.
                /// </summary>
                public static class EBeamSecondsLeftToEndDriftCorrection
                {
                    public const string AsString = "Instrument.Alignments.Apertures.EBeamSecondsLeftToEndDriftCorrection";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Plural EBeam key. The singular EBeamAperturePosition key that follows is a
                /// textual prefix of this one.
                /// </summary>
                public static class EBeamAperturePositions
                {
                    public const string AsString = "Instrument.Alignments.Apertures.EBeamAperturePositions";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its text is a prefix of EBeamAperturePositions, so a bare StartsWith on this
                /// value also matches the plural entry.
                /// </summary>
                public static class EBeamAperturePosition
                {
                    public const string AsString = "Instrument.Alignments.Apertures.EBeamAperturePosition";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// EBeam counterpart of IBeamApertureIndexIgnoringAvailability. Only the first
                /// letter of the segment separates the two.
                /// </summary>
                public static class EBeamApertureIndexIgnoringAvailability
                {
                    public const string AsString = "Instrument.Alignments.Apertures.EBeamApertureIndexIgnoringAvailability";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// SEM member of the ApertureMechanism set, alongside BAA and FIB.
                /// </summary>
                public static class ApertureMechanismSEM
                {
                    public const string AsString = "Instrument.Alignments.Apertures.ApertureMechanismSEM";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            public static partial class Positioning
            {

                /// <summary>
                /// Positioning is declared partial, so other declarations can add nested keys.
                /// Across all of them it may have only one AsString and one parameterless static
                /// ToString, or the build fails with duplicate members.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Positioning";
                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// Parent of its own subtree. Its key adds Compustage to the Positioning key, and
                /// its children add a fifth segment.
                /// </summary>
                public static class Compustage
                {

                    public const string AsString = "Instrument.Alignments.Positioning.Compustage";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// Adds AlphaTiltZeroOffset to the Compustage key, giving five segments.
                    /// </summary>
                    public static class AlphaTiltZeroOffset
                    { 
                        public const string AsString = "Instrument.Alignments.Positioning.Compustage.AlphaTiltZeroOffset";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Adds ZRawToMappedTransformationMap to the Compustage key. The capital Z is
                    /// part of the segment.
                    /// </summary>
                    public static class ZRawToMappedTransformationMap
                    { 
                        public const string AsString = "Instrument.Alignments.Positioning.Compustage.ZRawToMappedTransformationMap";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Both a child of Compustage and the parent of BetaTiltExpertModeOn, so it has
                    /// a five-segment key of its own.
                    /// </summary>
                    public static class EucentricDevice
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Compustage.EucentricDevice";
                        public static string ToString()
                        {
                            return AsString;
                        }
                        /// <summary>
                        /// Deepest key in Positioning, with six segments: Instrument, Alignments,
                        /// Positioning, Compustage, EucentricDevice and BetaTiltExpertModeOn.
                        /// </summary>
                        public static class BetaTiltExpertModeOn
                        { 
                            public const string AsString = "Instrument.Alignments.Positioning.Compustage.EucentricDevice.BetaTiltExpertModeOn";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }
                }
                /// <summary>
                /// Named WorkDistance, which is a different key from
                /// ApplyColumnPreset.WorkingDistance under Optics in both spelling and path.
                /// </summary>
                public static class WorkDistance
                { 
                    public const string AsString = "Instrument.Alignments.Positioning.WorkDistance";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key for RawZ under Positioning. It is separate from
                /// Compustage.ZRawToMappedTransformationMap even though both mention Z and Raw.
                /// </summary>
                public static class RawZ
                { 
                    public const string AsString = "Instrument.Alignments.Positioning.RawZ";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Y offset key. Its only sibling offset key is ZOffset.
                /// </summary>
                public static class YOffset
                { 
                    public const string AsString = "Instrument.Alignments.Positioning.YOffset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Z offset key, the partner of YOffset. The two differ only in the first letter of
                /// the segment.
                /// </summary>
                public static class ZOffset
                { 
                    public const string AsString = "Instrument.Alignments.Positioning.ZOffset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Keeps the underscore in its key, ending in ZMoveXYCorrection1_Z exactly as the
                /// identifier is written, unlike the hyphenated Optics entries.
                /// </summary>
                public static class ZMoveXYCorrection1_Z
                { 
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection1_Z";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
