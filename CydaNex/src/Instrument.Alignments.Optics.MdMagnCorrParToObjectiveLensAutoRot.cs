/*
 * Declares a tree of nested static classes whose only data are string constants, each a dotted key
 * under "Instrument.Alignments.Optics.". Each class pairs an AsString constant with a static
 * ToString that returns the same text, so a caller can embed the constant where C# needs a
 * compile-time value (attribute arguments, switch case labels, other const declarations) or call
 * the method through the class name. Nesting follows the dots: a child's key is its parent's key
 * plus one more segment, so Orthogonality gives "Instrument.Alignments.Optics.Orthogonality" and
 * its CorrectionExtended.Load gives that text plus ".CorrectionExtended.Load". No class holds
 * mutable state or calls another, so the order of calls has no effect.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Optics
            {
                public static partial class MdMagnCorrParD0_UHR
                {
                    /// <summary>
                    /// As a static member of a static class, this ToString can only be reached
                    /// through the type name, as Optics.MdMagnCorrParD0_UHR.ToString(); with no
                    /// instance possible, the instance ToString inherited from object never comes
                    /// into play. The AsString it returns is found by ordinary C# name lookup,
                    /// which checks this class's own members before those of the enclosing Optics,
                    /// Alignments and Instrument classes.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Same shape as the siblings that follow: one compile-time key and a method
                /// returning it. The underscore in "_UHR" is kept as is in the string, unlike the
                /// "_U_Beam" and "_N_Beam" names further down, whose last underscore becomes a
                /// hyphen in the key.
                /// </summary>
                public static class MdMagnCorrParD1_UHR
                {
                    /// <summary>
                    /// Because this is const rather than static readonly, the C# compiler copies
                    /// the literal into every assembly that reads it; if this text is edited, code
                    /// in other assemblies keeps the old value until it is rebuilt against the new
                    /// one.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParD1_UHR";

                    /// <summary>
                    /// The result is the same string as reading AsString directly: both come from
                    /// one literal, and the runtime interns string literals, so even a reference
                    /// comparison with the constant holds.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// For a class nested directly in Optics, the key is the 29-character prefix
                /// "Instrument.Alignments.Optics." followed by the class name, e.g. 29 + 18 = 47
                /// characters here, and AsString.Substring(29) gives back "MdMagnCorrParE_UHR".
                /// </summary>
                public static class MdMagnCorrParE_UHR
                {
                    /// <summary>
                    /// == and string.Equals compare these keys ordinally and case-sensitively, so
                    /// text that differs only in letter case, such as
                    /// "instrument.alignments.optics.mdmagncorrpare_uhr", is not equal to this
                    /// constant.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParE_UHR";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// The "_HR" suffix is kept verbatim, so this key ends "MdMagnCorrParWS_HR"; the
                /// classes with "_UHR" endings above follow the same rule.
                /// </summary>
                public static class MdMagnCorrParWS_HR
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParWS_HR";

                    /// <summary>
                    /// Returns the constant rather than building the string from the type name, so
                    /// renaming the class does not change the key; the literal has to be edited
                    /// separately to keep them matching.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key with no children:
                /// "Instrument.Alignments.Optics.PoletipConfigurationCollection". The word
                /// Collection is only part of the name; the class holds one string, not a
                /// collection.
                /// </summary>
                public static class PoletipConfigurationCollection
                {
                    public const string AsString = "Instrument.Alignments.Optics.PoletipConfigurationCollection";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Names such as C0ModeIndex start with a letter, which C# requires of identifiers;
                /// the digit that follows is copied as is into the key
                /// "Instrument.Alignments.Optics.C0ModeIndex".
                /// </summary>
                public static class C0ModeIndex
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0ModeIndex";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key; 29 + 28 = 57 characters, built from the shared prefix plus the class
                /// name with no changes.
                /// </summary>
                public static class DistanceSourceTipToExtractor
                {
                    public const string AsString = "Instrument.Alignments.Optics.DistanceSourceTipToExtractor";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// A key like the others, a plain string; any on/off value that goes with it is not
                /// held here.
                /// </summary>
                public static class DisableBlanking
                {
                    public const string AsString = "Instrument.Alignments.Optics.DisableBlanking";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "Instrument.Alignments.Optics.ImageShiftMagnificationIndexCorrectionAngle",
                /// the longest flat name in this class, at 29 + 44 = 73 characters.
                /// </summary>
                public static class ImageShiftMagnificationIndexCorrectionAngle
                {
                    public const string AsString = "Instrument.Alignments.Optics.ImageShiftMagnificationIndexCorrectionAngle";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key; the "XN" in the name is copied unchanged into the string.
                /// </summary>
                public static class MdC0StigmatorXNMode
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdC0StigmatorXNMode";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// First class here that also has children. Its own key stays usable on its own,
                /// and CorrectionExtended below extends it with ".CorrectionExtended", so a parent
                /// key is also a prefix of each key nested inside it.
                /// </summary>
                public static class Orthogonality
                {
                    public const string AsString = "Instrument.Alignments.Optics.Orthogonality";

                    /// <summary>
                    /// Returns Orthogonality's own AsString: lookup stops at the nearest
                    /// declaration, and the AsString declared in CorrectionExtended is a member of
                    /// the nested class, not of this one.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Second level of nesting: the key adds ".CorrectionExtended" to
                    /// "Instrument.Alignments.Optics.Orthogonality", giving 29 + 14 + 18 = 61
                    /// characters.
                    /// </summary>
                    public static class CorrectionExtended
                    {
                        /// <summary>
                        /// This constant hides the parent's AsString for code inside
                        /// CorrectionExtended, so unqualified AsString here and in this class's
                        /// ToString means this key; the parent's value is still reachable as
                        /// Orthogonality.AsString.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended";

                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// Third level. Trace of LowerY.ToString(): lookup of AsString finds
                        /// LowerY's own constant first, so the call returns
                        /// "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended.LowerY",
                        /// not the CorrectionExtended or Orthogonality key.
                        /// </summary>
                        public static class LowerY
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended.LowerY";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// AddRecord, Erase, Save and Load, together with LowerY, are the five
                        /// children of CorrectionExtended; all five keys share the 62-character
                        /// prefix CorrectionExtended.AsString + "." and differ only in the last
                        /// segment.
                        /// </summary>
                        public static class AddRecord
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended.AddRecord";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Key ends ".CorrectionExtended.Erase"; the class holds only this text and
                        /// performs no erase itself.
                        /// </summary>
                        public static class Erase
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended.Erase";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Save and Load are separate types with separate keys; nothing here links
                        /// one to the other or orders their use.
                        /// </summary>
                        public static class Save
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended.Save";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        public static class Load
                        {
                            /// <summary>
                            /// The key is the parent's key + ".Load", i.e. 62 + 4 = 66 characters.
                            /// </summary>
                            public const string AsString = "Instrument.Alignments.Optics.Orthogonality.CorrectionExtended.Load";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }
                }

                /// <summary>
                /// This key and StigmatorDCUpperYGraph's have the same length and differ in one
                /// character, X versus Y, at the same position, so a typo between them still yields
                /// a valid but different key.
                /// </summary>
                public static class StigmatorDCUpperXGraph
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorDCUpperXGraph";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class StigmatorDCUpperYGraph
                {
                    public const string AsString = "Instrument.Alignments.Optics.StigmatorDCUpperYGraph";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Parent of the deepest branch in this block: SourceDisplacement holds flat
                /// children and InColumnCrossover, whose own children add a third segment below
                /// "SourceDisplacement".
                /// </summary>
                public static class SourceDisplacement
                {
                    public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Key
                    /// "Instrument.Alignments.Optics.SourceDisplacement.AutoRunOfAdjustEnabled"; a
                    /// flag name, held here only as text.
                    /// </summary>
                    public static class AutoRunOfAdjustEnabled
                    {
                        public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.AutoRunOfAdjustEnabled";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// RecommendedToAdjust and RecommendedAction below are distinct keys under the
                    /// same parent; they share
                    /// "Instrument.Alignments.Optics.SourceDisplacement.Recommended" and diverge
                    /// only after it.
                    /// </summary>
                    public static class RecommendedToAdjust
                    {
                        public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.RecommendedToAdjust";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class RecommendedAction
                    {
                        public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.RecommendedAction";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// A hyphen cannot appear in a C# identifier, so the class is named with
                    /// "_N_Beam" while its key ends "_N-Beam": only the underscore before "Beam"
                    /// turns into a hyphen, giving
                    /// "Instrument.Alignments.Optics.SourceDisplacement.TipC0Correction_N-Beam".
                    /// </summary>
                    public static class TipC0Correction_N_Beam
                    {
                        /// <summary>
                        /// Code that derives a key from the class name has to apply that hyphen
                        /// substitution; reading this constant avoids it.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.TipC0Correction_N-Beam";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Mixes plain children (AngularOffset, RadialOffset, Activate, Deactivate,
                    /// IsActive) with "_U_Beam" ones; both kinds sit at the same depth, so each key
                    /// has the form "…SourceDisplacement.InColumnCrossover.&lt;name&gt;".
                    /// </summary>
                    public static class InColumnCrossover
                    {
                        /// <summary>
                        /// Own key of the branch and prefix of all eight keys nested inside it.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover";

                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// AngularOffset and AngularOffset_U_Beam are separate keys:
                        /// "…InColumnCrossover.AngularOffset" and
                        /// "…InColumnCrossover.AngularOffset_U-Beam". An ordinal StartsWith check
                        /// against the first also matches the second, since the first is a prefix
                        /// of it.
                        /// </summary>
                        public static class AngularOffset
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.AngularOffset";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Same prefix rule as AngularOffset: RadialOffset's key is a leading part
                        /// of RadialOffset_U_Beam's key, so comparisons must be exact to tell them
                        /// apart.
                        /// </summary>
                        public static class RadialOffset
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.RadialOffset";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Key ends "AngularOffset_U-Beam": the first underscore stays, the one
                        /// between "U" and "Beam" becomes a hyphen.
                        /// </summary>
                        public static class AngularOffset_U_Beam
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.AngularOffset_U-Beam";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Trace of the name mapping: "HoleSelection_U_Beam" has two underscores;
                        /// the key keeps the first and hyphenates the second, giving
                        /// "…InColumnCrossover.HoleSelection_U-Beam". This child has no plain
                        /// "HoleSelection" sibling.
                        /// </summary>
                        public static class HoleSelection_U_Beam
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.HoleSelection_U-Beam";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Key "…InColumnCrossover.RadialOffset_U-Beam", with the same single
                        /// hyphen substitution.
                        /// </summary>
                        public static class RadialOffset_U_Beam
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.RadialOffset_U-Beam";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Activate, Deactivate and IsActive are three independent keys; nothing in
                        /// these classes ties them together or tracks whether anything is active.
                        /// </summary>
                        public static class Activate
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.Activate";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Key ends ".InColumnCrossover.Deactivate"; because "Deactivate" does not
                        /// start with "Activate", neither key is a prefix of the other.
                        /// </summary>
                        public static class Deactivate
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.Deactivate";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Last child of InColumnCrossover; the brace that follows closes that
                        /// branch, so the next class returns to the SourceDisplacement level.
                        /// </summary>
                        public static class IsActive
                        {
                            public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.InColumnCrossover.IsActive";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }

                    /// <summary>
                    /// Nested directly in SourceDisplacement, not in InColumnCrossover, because it
                    /// comes after that class's closing brace; its key is therefore
                    /// "…SourceDisplacement.TipC0Correction_U-Beam", the "_U" counterpart of
                    /// TipC0Correction_N_Beam.
                    /// </summary>
                    public static class TipC0Correction_U_Beam
                    {
                        public const string AsString = "Instrument.Alignments.Optics.SourceDisplacement.TipC0Correction_U-Beam";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// AE1 and CG1 form a pair of flat keys under Optics that differ only in their last
                /// three characters.
                /// </summary>
                public static class AdjustQuadrupoleShiftAE1
                {
                    public const string AsString = "Instrument.Alignments.Optics.AdjustQuadrupoleShiftAE1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class AdjustQuadrupoleShiftCG1
                {
                    public const string AsString = "Instrument.Alignments.Optics.AdjustQuadrupoleShiftCG1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key "Instrument.Alignments.Optics.ApplicationCommand"; a name only, with no
                /// behaviour in this class.
                /// </summary>
                public static class ApplicationCommand
                {
                    public const string AsString = "Instrument.Alignments.Optics.ApplicationCommand";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Unlike "_U_Beam", the "_Table" suffix keeps its underscore, so the key ends
                /// "HighVoltageCorrection_Table"; the hyphen rule applies only to the "Beam" names.
                /// </summary>
                public static class HighVoltageCorrection_Table
                {
                    public const string AsString = "Instrument.Alignments.Optics.HighVoltageCorrection_Table";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ManualBypass
                {
                    public const string AsString = "Instrument.Alignments.Optics.ManualBypass";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Eight children follow, LowerPair0..3 and UpperPair0..3. They are separate types,
                /// not array elements, so code cannot select one by a numeric index; the digit
                /// reaches the key only as text, e.g. "…OctuGain.UpperPair2".
                /// </summary>
                public static class OctuGain
                {
                    public const string AsString = "Instrument.Alignments.Optics.OctuGain";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Key "Instrument.Alignments.Optics.OctuGain.LowerPair0"; the Lower and Upper
                    /// sets use the same four digits, 0 to 3.
                    /// </summary>
                    public static class LowerPair0
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.LowerPair0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LowerPair1
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.LowerPair1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LowerPair2
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.LowerPair2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LowerPair3
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.LowerPair3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper set starts here; "…OctuGain.UpperPair0" and "…OctuGain.LowerPair0"
                    /// have the same length and differ only in the Upper/Lower word.
                    /// </summary>
                    public static class UpperPair0
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.UpperPair0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class UpperPair1
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.UpperPair1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class UpperPair2
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.UpperPair2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class UpperPair3
                    {
                        public const string AsString = "Instrument.Alignments.Optics.OctuGain.UpperPair3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// Flat key under Optics, next to but not inside OctuGain, so its path has no
                /// "OctuGain" segment.
                /// </summary>
                public static class RotationOffsetLowerToUpperOCTU
                {
                    public const string AsString = "Instrument.Alignments.Optics.RotationOffsetLowerToUpperOCTU";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "Instrument.Alignments.Optics.SlewRatePerHfw"; the casing "Hfw" is kept
                /// exactly, which matters because comparisons are case-sensitive.
                /// </summary>
                public static class SlewRatePerHfw
                {
                    public const string AsString = "Instrument.Alignments.Optics.SlewRatePerHfw";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class TADQuadrupoleCommand
                {
                    public const string AsString = "Instrument.Alignments.Optics.TADQuadrupoleCommand";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Two branches with different depths: HR has its five leaves directly below it,
                /// while UHR puts the same five leaf names under RampUp and RampDown, adding one
                /// more segment.
                /// </summary>
                public static class Overdrive
                {
                    public const string AsString = "Instrument.Alignments.Optics.Overdrive";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// HR is shown here only as a nested class whose key is
                    /// "Instrument.Alignments.Optics.Overdrive.HR".
                    /// </summary>
                    public static class HR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.Overdrive.HR";

                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// Leaf key "…Overdrive.HR.A1". The names A1, A2, T1, T2 and GoToStableTime
                        /// occur three times in this branch; each is a distinct type, told apart
                        /// only by its full path, such as Overdrive.HR.A1 versus
                        /// Overdrive.UHR.RampUp.A1.
                        /// </summary>
                        public static class A1
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.HR.A1";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        public static class A2
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.HR.A2";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        public static class T1
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.HR.T1";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        public static class T2
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.HR.T2";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                        /// <summary>
                        /// Key "…Overdrive.HR.GoToStableTime"; the same leaf under UHR has the
                        /// longer key "…Overdrive.UHR.RampUp.GoToStableTime".
                        /// </summary>
                        public static class GoToStableTime
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.HR.GoToStableTime";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }

                    /// <summary>
                    /// UHR has no leaves of its own; its only children are the RampUp and RampDown
                    /// groups.
                    /// </summary>
                    public static class UHR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR";

                        public static string ToString()
                        {
                            return AsString;
                        }

                        /// <summary>
                        /// Key "Instrument.Alignments.Optics.Overdrive.UHR.RampUp"; each of its
                        /// five children extends this with one segment.
                        /// </summary>
                        public static class RampUp
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampUp";

                            public static string ToString()
                            {
                                return AsString;
                            }

                            /// <summary>
                            /// Trace: Optics prefix, then ".Overdrive", ".UHR", ".RampUp", ".A1"
                            /// gives "Instrument.Alignments.Optics.Overdrive.UHR.RampUp.A1", a key
                            /// four segments below Optics, where HR.A1 is three.
                            /// </summary>
                            public static class A1
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampUp.A1";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class A2
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampUp.A2";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class T1
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampUp.T1";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class T2
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampUp.T2";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class GoToStableTime
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampUp.GoToStableTime";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }
                        }

                        /// <summary>
                        /// Mirrors RampUp with identical leaf names; in each RampDown key,
                        /// "RampDown" takes the place of "RampUp", e.g. "…UHR.RampDown.T2".
                        /// </summary>
                        public static class RampDown
                        {
                            public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampDown";

                            public static string ToString()
                            {
                                return AsString;
                            }

                            public static class A1
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampDown.A1";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class A2
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampDown.A2";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class T1
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampDown.T1";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            public static class T2
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampDown.T2";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }

                            /// <summary>
                            /// Last leaf of the Overdrive branch; three closing braces follow, and
                            /// they end RampDown, UHR and Overdrive in that order.
                            /// </summary>
                            public static class GoToStableTime
                            {
                                public const string AsString = "Instrument.Alignments.Optics.Overdrive.UHR.RampDown.GoToStableTime";

                                public static string ToString()
                                {
                                    return AsString;
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Six children: four "_HR" ones split by the numbers 0 and 900 in their names and
                /// by Acc/Dec, and two "_UHR" ones split only by Acc/Dec.
                /// </summary>
                public static class FibDoubleSpot
                {
                    public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Key "…FibDoubleSpot.Compensation0AT_Acc_HR"; all underscores are kept, since
                    /// no "Beam" suffix is involved.
                    /// </summary>
                    public static class Compensation0AT_Acc_HR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot.Compensation0AT_Acc_HR";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Compensation0AT_Dec_HR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot.Compensation0AT_Dec_HR";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The number in the name goes into the key verbatim, so this key and
                    /// Compensation0AT_Acc_HR's differ by "900" versus "0".
                    /// </summary>
                    public static class Compensation900AT_Acc_HR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot.Compensation900AT_Acc_HR";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Compensation900AT_Dec_HR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot.Compensation900AT_Dec_HR";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The "_UHR" compensation keys have no number between "Compensation" and
                    /// "_Acc"/"_Dec".
                    /// </summary>
                    public static class Compensation_Acc_UHR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot.Compensation_Acc_UHR";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Compensation_Dec_UHR
                    {
                        public const string AsString = "Instrument.Alignments.Optics.FibDoubleSpot.Compensation_Dec_UHR";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// Start of a run of flat keys ending in "CP1". Each is its own class, so there is
                /// no enumeration of them; code that needs the whole set must name each one.
                /// </summary>
                public static class MdEDXRot1CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdEDXRot1CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Rot1, Rot2 and Rot3 are three keys whose names differ only in the digit, e.g.
                /// "Instrument.Alignments.Optics.MdEDXRot2CP1".
                /// </summary>
                public static class MdEDXRot2CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdEDXRot2CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdEDXRot3CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdEDXRot3CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdExcHREDXCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdExcHREDXCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Several CP1 names reappear below with "CP2" (AlignCorrAngle, CorrStigUpp X/Y,
                /// MagnSatCorr and others); each variant is a separate constant, so editing one key
                /// leaves its counterpart unchanged.
                /// </summary>
                public static class AlignCorrAngleCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignCorrAngleCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class CorrStigUppXCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.CorrStigUppXCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class CorrStigUppYCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.CorrStigUppYCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MagnSatCorrCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagnSatCorrCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSACRotLowCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSACRotLowCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSACRotUppCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSACRotUppCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSDeflACFCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSDeflACFCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSDeflACLCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSDeflACLCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// "_Table_" keeps both underscores: key
                /// "Instrument.Alignments.Optics.Stigmator_Table_CP1".
                /// </summary>
                public static class Stigmator_Table_CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.Stigmator_Table_CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ShiftCorrAngleCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.ShiftCorrAngleCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Has one child, Hint, so its key is also the prefix of
                /// "…Stem4AlignmentScanningModeOn.Hint".
                /// </summary>
                public static class Stem4AlignmentScanningModeOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.Stem4AlignmentScanningModeOn";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Hint is a nested class whose key appends ".Hint" to the parent's key; its
                    /// own AsString hides the parent's inside it.
                    /// </summary>
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Alignments.Optics.Stem4AlignmentScanningModeOn.Hint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// Key "…ShiftCorrAngleHRToCP1"; a separate key from ShiftCorrAngleCP1 above, and
                /// not an extension of it.
                /// </summary>
                public static class ShiftCorrAngleHRToCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.ShiftCorrAngleHRToCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSPPACCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSPPACCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSDeflDC1CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSDeflDC1CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Four keys with indices 0 to 3 in the middle of the name ("Cheb0CP1" …
                /// "Cheb3CP1"); as with OctuGain, the index is text in the name, not a parameter.
                /// </summary>
                public static class MdSImRotCheb0CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb0CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSImRotCheb1CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb1CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSImRotCheb2CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb2CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSImRotCheb3CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb3CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Tube1, Tube2 and Tube3 are numbered 1 to 3, whereas the Cheb set above starts at
                /// 0.
                /// </summary>
                public static class MdSShiftTube1CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube1CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSShiftTube2CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube2CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSShiftTube3CP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube3CP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSTLDCorrXCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSTLDCorrXCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Names both CP1 and CP2 in one key and sits between the two runs, but it is a
                /// single flat key like the rest.
                /// </summary>
                public static class MdRotStageOffsetCP1CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdRotStageOffsetCP1CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Start of the CP2 run; key "Instrument.Alignments.Optics.AlignCorrAngleCP2".
                /// </summary>
                public static class AlignCorrAngleCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignCorrAngleCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class CorrStigUppXCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.CorrStigUppXCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class CorrStigUppYCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.CorrStigUppYCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MagnSatCorrCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MagnSatCorrCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "Instrument.Alignments.Optics.WDMinRealLimitCP2"; no key of this name with
                /// "CP1" appears here.
                /// </summary>
                public static class WDMinRealLimitCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.WDMinRealLimitCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSACRotLowCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSACRotLowCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSACRotUppCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSACRotUppCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSDeflACFCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSDeflACFCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSDeflACLCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSDeflACLCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ShiftCorrAngleCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.ShiftCorrAngleCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Stigmator_Table_CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.Stigmator_Table_CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ShiftCorrAngleHRToCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.ShiftCorrAngleHRToCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSPPACCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSPPACCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// The "0" is part of the name: key "Instrument.Alignments.Optics.ExcUHR0CP2".
                /// </summary>
                public static class ExcUHR0CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.ExcUHR0CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key "…MdImRotWDRefCP2"; no CP1 form of this name appears in the CP1 run.
                /// </summary>
                public static class MdImRotWDRefCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdImRotWDRefCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSDeflDC1CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSDeflDC1CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSShiftTube1CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube1CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSShiftTube2CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube2CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSShiftTube3CP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube3CP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSTLDCorrXCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSTLDCorrXCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Three keys differing only in their last part: "CP1", "CP2" and "UHR".
                /// </summary>
                public static class PostLensDeflectionCP1
                {
                    public const string AsString = "Instrument.Alignments.Optics.PostLensDeflectionCP1";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class PostLensDeflectionCP2
                {
                    public const string AsString = "Instrument.Alignments.Optics.PostLensDeflectionCP2";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class PostLensDeflectionUHR
                {
                    public const string AsString = "Instrument.Alignments.Optics.PostLensDeflectionUHR";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key "Instrument.Alignments.Optics.BeamMode"; it has no "_U-Beam" suffix, so
                /// no hyphen is involved.
                /// </summary>
                public static class BeamMode
                {
                    public const string AsString = "Instrument.Alignments.Optics.BeamMode";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Trace of the mapping with a joined name: "AlphaEucentric_Table_UHRxU_Beam" keeps
                /// its first two underscores and hyphenates the last, giving
                /// "…AlphaEucentric_Table_UHRxU-Beam".
                /// </summary>
                public static class AlphaEucentric_Table_UHRxU_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlphaEucentric_Table_UHRxU-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Start of the "_U_Beam" run; each class in it follows the same rule, e.g. this
                /// key ends "MdC0StigNom_U-Beam".
                /// </summary>
                public static class MdC0StigNom_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdC0StigNom_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdVC0Nominal_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdVC0Nominal_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "…C1_Table_U-Beam": "C1_Table" keeps its underscore, and only the one before
                /// "Beam" changes.
                /// </summary>
                public static class C1_Table_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.C1_Table_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Its name contains MdVC0Nominal_U_Beam with "Delta" inserted, yet it is not
                /// nested in that class, so neither key is a prefix of the other.
                /// </summary>
                public static class MdDeltaVC0Nominal_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdDeltaVC0Nominal_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ImDistC2_Table_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.ImDistC2_Table_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdCorrC0_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdCorrC0_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "…MdCorrC0Stig_U-Beam"; it is distinct from MdCorrC0_U_Beam's
                /// "…MdCorrC0_U-Beam", and ordinally neither key is a prefix of the other.
                /// </summary>
                public static class MdCorrC0Stig_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdCorrC0Stig_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class PostSlitDeflX_Table_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.PostSlitDeflX_Table_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSlitElectrode_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSlitElectrode_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// SS_Table and ST_Table keys have the same length and differ by one letter:
                /// "SS_Table_U-Beam" versus "ST_Table_U-Beam".
                /// </summary>
                public static class SS_Table_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.SS_Table_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ST_Table_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.ST_Table_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "Instrument.Alignments.Optics.EBA_Selector_HRxU-Beam": three underscores in
                /// the class name, and only the last becomes a hyphen.
                /// </summary>
                public static class EBA_Selector_HRxU_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.EBA_Selector_HRxU-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class MdSlitIndex_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.MdSlitIndex_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// "TableB" is one segment of the name; the key ends "C0_Deflection_TableB_U-Beam",
                /// while C0_Deflection_U_Beam below ends "C0_Deflection_U-Beam".
                /// </summary>
                public static class C0_Deflection_TableB_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_Deflection_TableB_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// No "Beam" suffix, so the underscore stays: key
                /// "Instrument.Alignments.Optics.UMode_AlignmentMode".
                /// </summary>
                public static class UMode_AlignmentMode
                {
                    public const string AsString = "Instrument.Alignments.Optics.UMode_AlignmentMode";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class C0_Deflection_U_Beam
                {
                    public const string AsString = "Instrument.Alignments.Optics.C0_Deflection_U-Beam";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Mult and Add are two separate keys; this class holds no numbers or formulas,
                /// only the names.
                /// </summary>
                public static class LandingEnergyCorrectorMult
                {
                    public const string AsString = "Instrument.Alignments.Optics.LandingEnergyCorrectorMult";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class LandingEnergyCorrectorAdd
                {
                    public const string AsString = "Instrument.Alignments.Optics.LandingEnergyCorrectorAdd";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class AlignC1VoltageCalibration
                {
                    public const string AsString = "Instrument.Alignments.Optics.AlignC1VoltageCalibration";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// X and Y keys differ only in their final character.
                /// </summary>
                public static class BeamDeflectionCalibrationX
                {
                    public const string AsString = "Instrument.Alignments.Optics.BeamDeflectionCalibrationX";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class BeamDeflectionCalibrationY
                {
                    public const string AsString = "Instrument.Alignments.Optics.BeamDeflectionCalibrationY";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class C1VoltageCalibrationDef
                {
                    public const string AsString = "Instrument.Alignments.Optics.C1VoltageCalibrationDef";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class C2Current
                {
                    public const string AsString = "Instrument.Alignments.Optics.C2Current";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class EucentricRotation
                {
                    public const string AsString = "Instrument.Alignments.Optics.EucentricRotation";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class GunShiftTable
                {
                    public const string AsString = "Instrument.Alignments.Optics.GunShiftTable";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Flat key "Instrument.Alignments.Optics.LowerAttenuatorOn"; the "On" is part of
                /// the name, not a value.
                /// </summary>
                public static class LowerAttenuatorOn
                {
                    public const string AsString = "Instrument.Alignments.Optics.LowerAttenuatorOn";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Key "…MechanicalAlignmentRunning"; like every class here it holds a name only
                /// and keeps no running or idle state.
                /// </summary>
                public static class MechanicalAlignmentRunning
                {
                    public const string AsString = "Instrument.Alignments.Optics.MechanicalAlignmentRunning";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class ObjectiveLensAutoRot
                {
                    /// <summary>
                    /// Same dotted pattern: "Instrument.Alignments.Optics." plus the class name.
                    /// This declaration carries only the constant, which callers can read directly
                    /// where a compile-time string is needed.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Optics.ObjectiveLensAutoRot";
                }
            }
        }
    }
}
