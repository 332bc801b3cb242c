/*
 * Declares the Optics branch of Instrument.Alignments as a tree of static classes, one per
 * setting. Each class holds a const AsString with its full dotted path, and most also have a
 * static ToString that returns that constant. Only BeamShiftExtended nests further, so apart from
 * its three children every path here has four segments from Instrument down. No method takes input
 * or keeps state. The path text is fixed at compile time and must be kept equal to the class
 * nesting by hand, because the compiler checks class names but not the contents of the literals.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Optics
            {
                /// <summary>
                /// Every string in this branch equals this prefix plus a dot and the nested class
                /// names; for example, "Instrument.Alignments.Optics" + ".Defocus" gives Defocus's
                /// value. A concatenation of consts is itself a compile-time constant.
                /// </summary>
                public const string AsString = @"Instrument.Alignments.Optics";
                /// <summary>
                /// A static class cannot be instantiated, so this runs only by type name, as
                /// Optics.ToString(). It returns the same text as AsString, not the type's name.
                /// </summary>
                public static string ToString() => AsString;

                public static partial class BeamShiftExtended
                {
                    /// <summary>
                    /// BeamShiftExtended is both a path of its own and the parent of the three
                    /// classes below. Each child's string is this value plus "." plus the child's
                    /// class name.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.BeamShiftExtended";
                    public static string ToString() => AsString;

                    public static partial class ExtendedModeOn
                    {
                        /// <summary>
                        /// Five segments:
                        /// "Instrument.Alignments.Optics.BeamShiftExtended.ExtendedModeOn". Moving
                        /// this class out of BeamShiftExtended without editing the literal would
                        /// leave a string that no longer matches where the class sits.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Optics.BeamShiftExtended.ExtendedModeOn";
                        public static string ToString() => AsString;
                    }

                    public static partial class BeamShift
                    {
                        /// <summary>
                        /// Splitting this value on '.' yields BeamShiftExtended and BeamShift as
                        /// separate segments, so it never equals a four-segment Optics path with a
                        /// similar name.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Optics.BeamShiftExtended.BeamShift";
                        public static string ToString() => AsString;
                    }

                    public static partial class LensAlignment
                    {
                        public const string AsString = @"Instrument.Alignments.Optics.BeamShiftExtended.LensAlignment";
                        public static string ToString() => AsString;
                    }
                }

                public static partial class SuctionTubeFocusCorrUHR
                {
                    /// <summary>
                    /// Letter endings such as UHR are part of the segment, not a separate level.
                    /// This path therefore has four segments, with "SuctionTubeFocusCorrUHR" last.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.SuctionTubeFocusCorrUHR";
                    public static string ToString() => AsString;
                }

                public static partial class BeamDecelerationFocusCorrUHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.BeamDecelerationFocusCorrUHR";
                    public static string ToString() => AsString;
                }

                public static partial class MagnificationIndex
                {
                    public const string AsString = @"Instrument.Alignments.Optics.MagnificationIndex";
                    public static string ToString() => AsString;
                }

                public static partial class AutoRotationIsOn
                {
                    public const string AsString = @"Instrument.Alignments.Optics.AutoRotationIsOn";
                    public static string ToString() => AsString;
                }

                public static partial class AlignCorrAngleHR
                {
                    /// <summary>
                    /// A StartsWith test on the shared text
                    /// "Instrument.Alignments.Optics.AlignCorrAngle" would match both this entry
                    /// and the UHR entry below; only a whole-string comparison tells them apart.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.AlignCorrAngleHR";
                    public static string ToString() => AsString;
                }

                public static partial class AlignCorrAngleUHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.AlignCorrAngleUHR";
                    public static string ToString() => AsString;
                }

                public static partial class AlphaZoomLens
                {
                    public const string AsString = @"Instrument.Alignments.Optics.AlphaZoomLens";
                    public static string ToString() => AsString;
                }

                public static partial class AlphaZoomLens_ManualControl
                {
                    /// <summary>
                    /// AlphaZoomLens is not a parent; this class is its sibling. The value is
                    /// therefore ...Optics.AlphaZoomLens_ManualControl with an underscore, not
                    /// ...Optics.AlphaZoomLens.ManualControl.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.AlphaZoomLens_ManualControl";
                    public static string ToString() => AsString;
                }

                public static partial class AlphaZoomLens_ManualExcitation
                {
                    public const string AsString = @"Instrument.Alignments.Optics.AlphaZoomLens_ManualExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class AlphaZoomLensIsEnabled
                {
                    public const string AsString = @"Instrument.Alignments.Optics.AlphaZoomLensIsEnabled";
                    public static string ToString() => AsString;
                }

                public static partial class ApertureDiameter
                {
                    public const string AsString = @"Instrument.Alignments.Optics.ApertureDiameter";
                    public static string ToString() => AsString;
                }

                public static partial class AutoRotationAngle
                {
                    public const string AsString = @"Instrument.Alignments.Optics.AutoRotationAngle";
                    public static string ToString() => AsString;
                }

                public static partial class BeamCurrent
                {
                    /// <summary>
                    /// Shares its final segment with
                    /// AutonomousAlignments.HiddenControls.ElectronBeam.BeamCurrent. The two are
                    /// different strings, and code keyed on the last segment alone would mix them
                    /// up.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.BeamCurrent";
                    public static string ToString() => AsString;
                }

                public static partial class BeamCurrentHoleSelection
                {
                    public const string AsString = @"Instrument.Alignments.Optics.BeamCurrentHoleSelection";
                    public static string ToString() => AsString;
                }

                public static partial class BeamCurrentIsOn
                {
                    /// <summary>
                    /// Because AsString is const, it can serve as a case label in a switch over
                    /// strings or as an attribute argument, which a static readonly field could
                    /// not.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.BeamCurrentIsOn";
                    public static string ToString() => AsString;
                }

                public static partial class BeamDeflACLowIsEnabled
                {
                    /// <summary>
                    /// BeamDeflACLowIsEnabled and BeamDeflACUppIsEnabled differ only in Low and Upp
                    /// inside the segment; both are four-segment paths.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.BeamDeflACLowIsEnabled";
                    public static string ToString() => AsString;
                }

                public static partial class BeamDeflACUppIsEnabled
                {
                    public const string AsString = @"Instrument.Alignments.Optics.BeamDeflACUppIsEnabled";
                    public static string ToString() => AsString;
                }

                public static partial class C0_Deflection_TableB
                {
                    /// <summary>
                    /// Underscores never split segments; only dots do. C0_Deflection_TableB is one
                    /// segment, so this path has four, like C0_Table just below.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.C0_Deflection_TableB";
                    public static string ToString() => AsString;
                }

                public static partial class C0_Table
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C0_Table";
                    public static string ToString() => AsString;
                }

                public static partial class C0Lens_ManualControl
                {
                    /// <summary>
                    /// The _ManualControl and _ManualExcitation pairs for C0Lens, C1Lens, C2Lens,
                    /// HRLens and AlphaZoomLens are all flat siblings under Optics. Neither member
                    /// of a pair is nested in the other.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.C0Lens_ManualControl";
                    public static string ToString() => AsString;
                }

                public static partial class C0Lens_ManualExcitation
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C0Lens_ManualExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class C1_Table
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C1_Table";
                    public static string ToString() => AsString;
                }

                public static partial class C1Lens_ManualControl
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C1Lens_ManualControl";
                    public static string ToString() => AsString;
                }

                public static partial class C1Lens_ManualExcitation
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C1Lens_ManualExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class C2Lens_ManualControl
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C2Lens_ManualControl";
                    public static string ToString() => AsString;
                }

                public static partial class C2Lens_ManualExcitation
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C2Lens_ManualExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class C2LensIsEnabled
                {
                    /// <summary>
                    /// C2LensIsEnabled has no underscore, while C2Lens_MaximumExcitation and the
                    /// entries after it do. Each literal copies its class name exactly, since
                    /// "C2Lens" and "C2Lens_" are different text under ordinal comparison.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.C2LensIsEnabled";
                    public static string ToString() => AsString;
                }

                public static partial class C2LensWobblerAmplitude
                {
                    /// <summary>
                    /// C2LensWobblerAmplitude and C2LensWobblerIsOn are separate paths under
                    /// Optics, not children of a shared class. Their values end in
                    /// "C2LensWobblerAmplitude" and "C2LensWobblerIsOn" respectively.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.C2LensWobblerAmplitude";
                    public static string ToString() => AsString;
                }

                public static partial class C2LensWobblerIsOn
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C2LensWobblerIsOn";
                    public static string ToString() => AsString;
                }

                public static partial class C2Lens_MaximumExcitation
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C2Lens_MaximumExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class C2Lens_NrOfTurns
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C2Lens_NrOfTurns";
                    public static string ToString() => AsString;
                }

                public static partial class C2Lens_Polarity
                {
                    public const string AsString = @"Instrument.Alignments.Optics.C2Lens_Polarity";
                    public static string ToString() => AsString;
                }

                public static partial class CorrStigUppXHR
                {
                    /// <summary>
                    /// CorrStigUppXHR, CorrStigUppXUHR, CorrStigUppYHR and CorrStigUppYUHR are four
                    /// flat paths that combine X or Y with HR or UHR. No class groups them, so each
                    /// literal spells out the whole combination.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.CorrStigUppXHR";
                    public static string ToString() => AsString;
                }

                public static partial class CorrStigUppXUHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.CorrStigUppXUHR";
                    public static string ToString() => AsString;
                }

                public static partial class CorrStigUppYHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.CorrStigUppYHR";
                    public static string ToString() => AsString;
                }

                public static partial class CorrStigUppYUHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.CorrStigUppYUHR";
                    public static string ToString() => AsString;
                }

                public static partial class CorrUIStigUppX
                {
                    /// <summary>
                    /// The CorrUIStigUpp pair is separate from the four CorrStigUpp entries above.
                    /// The extra "UI" sits inside the segment, so no prefix match on
                    /// "...Optics.CorrStigUpp" catches these two.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.CorrUIStigUppX";
                    public static string ToString() => AsString;
                }

                public static partial class CorrUIStigUppY
                {
                    public const string AsString = @"Instrument.Alignments.Optics.CorrUIStigUppY";
                    public static string ToString() => AsString;
                }

                public static partial class CrossOverSwitchIsOn
                {
                    public const string AsString = @"Instrument.Alignments.Optics.CrossOverSwitchIsOn";
                    public static string ToString() => AsString;
                }

                public static partial class Defocus
                {
                    /// <summary>
                    /// nameof(Optics.Defocus) would give just "Defocus", so AsString, not nameof,
                    /// is the way to get the full path.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.Defocus";
                    public static string ToString() => AsString;
                }

                public static partial class DeltaVC1_Table_HC
                {
                    /// <summary>
                    /// DeltaVC1_Table_HC and DeltaVC1_Table_LC differ only in their last two
                    /// letters. Both are single segments under Optics despite the two underscores.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.DeltaVC1_Table_HC";
                    public static string ToString() => AsString;
                }

                public static partial class DeltaVC1_Table_LC
                {
                    public const string AsString = @"Instrument.Alignments.Optics.DeltaVC1_Table_LC";
                    public static string ToString() => AsString;
                }

                public static partial class DeltaExcitationDeltaWD
                {
                    public const string AsString = @"Instrument.Alignments.Optics.DeltaExcitationDeltaWD";
                    public static string ToString() => AsString;
                }

                public static partial class EBA_Selector_HR
                {
                    /// <summary>
                    /// EBA_Selector_HR, EBA_Selector_UHR and EBA_Size share the text "EBA_" but
                    /// have no parent class, so each is a four-segment path directly under Optics.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.EBA_Selector_HR";
                    public static string ToString() => AsString;
                }

                public static partial class EBA_Selector_UHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.EBA_Selector_UHR";
                    public static string ToString() => AsString;
                }

                public static partial class EBA_Size
                {
                    public const string AsString = @"Instrument.Alignments.Optics.EBA_Size";
                    public static string ToString() => AsString;
                }

                public static partial class EDXIsAllowed
                {
                    public const string AsString = @"Instrument.Alignments.Optics.EDXIsAllowed";
                    public static string ToString() => AsString;
                }

                public static partial class ExcHR
                {
                    /// <summary>
                    /// ExcHR and ExcUHR are distinct flat entries, as are ExcitationC0,
                    /// ExcitationC1 and ExcitationC2 between them. The Exc and Excitation spellings
                    /// are kept exactly as the class names give them.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.ExcHR";
                    public static string ToString() => AsString;
                }

                public static partial class ExcitationC0
                {
                    public const string AsString = @"Instrument.Alignments.Optics.ExcitationC0";
                    public static string ToString() => AsString;
                }

                public static partial class ExcitationC1
                {
                    public const string AsString = @"Instrument.Alignments.Optics.ExcitationC1";
                    public static string ToString() => AsString;
                }

                public static partial class ExcitationC2
                {
                    public const string AsString = @"Instrument.Alignments.Optics.ExcitationC2";
                    public static string ToString() => AsString;
                }

                public static partial class ExcUHR
                {
                    public const string AsString = @"Instrument.Alignments.Optics.ExcUHR";
                    public static string ToString() => AsString;
                }

                public static partial class ExtractorVoltage
                {
                    /// <summary>
                    /// Because these values are constants, the compiler copies them into calling
                    /// code. After a literal here is edited, assemblies that read it pick up the
                    /// new text only when they are rebuilt.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.ExtractorVoltage";
                    public static string ToString() => AsString;
                }

                public static partial class FocalDistance_UHR
                {
                    /// <summary>
                    /// FocalDistance_UHR is the only FocalDistance entry in this branch, and its
                    /// _UHR ending belongs to the segment.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.FocalDistance_UHR";
                    public static string ToString() => AsString;
                }

                public static partial class HRLensIsEnabled
                {
                    public const string AsString = @"Instrument.Alignments.Optics.HRLensIsEnabled";
                    public static string ToString() => AsString;
                }

                public static partial class HRLens_MaximumExcitation
                {
                    /// <summary>
                    /// HRLens_MaximumExcitation, HRLens_NrOfTurns and HRLens_Polarity mirror the
                    /// C2Lens_ entries above, with one flat path each under Optics.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.HRLens_MaximumExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class HRLens_ManualControl
                {
                    public const string AsString = @"Instrument.Alignments.Optics.HRLens_ManualControl";
                    public static string ToString() => AsString;
                }

                public static partial class HRLens_ManualExcitation
                {
                    public const string AsString = @"Instrument.Alignments.Optics.HRLens_ManualExcitation";
                    public static string ToString() => AsString;
                }

                public static partial class HRLens_NrOfTurns
                {
                    public const string AsString = @"Instrument.Alignments.Optics.HRLens_NrOfTurns";
                    public static string ToString() => AsString;
                }

                public static partial class HRLens_Polarity
                {
                    public const string AsString = @"Instrument.Alignments.Optics.HRLens_Polarity";
                    public static string ToString() => AsString;
                }

                public static partial class IgnoreHighVoltageRamping
                {
                    public const string AsString = @"Instrument.Alignments.Optics.IgnoreHighVoltageRamping";
                    public static string ToString() => AsString;
                }

                public static partial class ImageDistance
                {
                    /// <summary>
                    /// The last entry of the branch follows the same rule,
                    /// "Instrument.Alignments.Optics." plus the class name, giving
                    /// "Instrument.Alignments.Optics.ImageDistance".
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Optics.ImageDistance";
                }
            }
        }
    }
}
