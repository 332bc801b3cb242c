/*
 * Supplies fixed dotted identifier strings through a tree of nested static classes, grouped under
 * Instrument.Alignments into a Positioning branch and a Detectors branch. Each class that carries
 * a key holds it twice: as the compile-time constant AsString, and through a static ToString()
 * that returns that same constant. Every key spells out the class's own nesting path below the
 * CydaNex namespace. A caller reaches a key by walking the nested type names and gets that walk
 * back as text. No state is shared, nothing has to run in any order, and every value is fixed at
 * compile time.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Positioning
            {
                /// <summary>
                /// The key joins the enclosing type names and this class's name with dots:
                /// Instrument, Alignments, Positioning, ZMoveXYCorrection1_X. Renaming or moving
                /// the class does not change the string, so the class and its key must be edited
                /// together to keep the key equal to the path.
                /// </summary>
                public static class ZMoveXYCorrection1_X
                {
                    /// <summary>
                    /// Because the value is const, it is fixed at compile time and copied into
                    /// every caller that reads it, including callers in other assemblies. A changed
                    /// string reaches those callers only after they are rebuilt.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection1_X";
                    /// <summary>
                    /// The method is static, so it is called on the type, as
                    /// ZMoveXYCorrection1_X.ToString(). A static class has no instances, so this
                    /// call never reaches the inherited instance ToString. It returns the same text
                    /// as AsString, but as a method call it cannot be used in a switch case label
                    /// or an attribute argument, where the constant can.
                    /// </summary>
                    public static string ToString()
                    {
                        // The simple name AsString binds to the nearest declaration, which is this
                        // class's own constant. If that constant were deleted, lookup would move
                        // outward to any enclosing class that declares AsString, and the method
                        // would still compile.
                        return AsString;
                    }
                }
                /// <summary>
                /// This class pairs with ZMoveXYCorrection1_X. The two differ only in the final
                /// axis letter, and so do their keys: one ends "ZMoveXYCorrection1_X", the other
                /// "ZMoveXYCorrection1_Y".
                /// </summary>
                public static class ZMoveXYCorrection1_Y
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection1_Y";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Each numbered group from 2 to 4 is declared as a Z, X and Y triple, in that
                /// order. Each letter is a separate class with its own key, so code that needs all
                /// three values must name all three classes.
                /// </summary>
                public static class ZMoveXYCorrection2_Z
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection2_Z";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// For group 2 the key is the Positioning prefix plus "ZMoveXYCorrection2_X". The
                /// number and the axis letter are both plain text in the class name and carry no
                /// separate structure.
                /// </summary>
                public static class ZMoveXYCorrection2_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection2_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This key differs from the group 2 X key only in its last character, so a
                /// comparison has to cover the whole string to tell the two apart.
                /// </summary>
                public static class ZMoveXYCorrection2_Y
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection2_Y";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This starts group 3 with the same Z, X, Y order as group 2. The order of
                /// declaration has no effect on the keys, which depend only on nesting and names.
                /// </summary>
                public static class ZMoveXYCorrection3_Z
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection3_Z";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// The key is four dot-separated segments: Instrument, Alignments, Positioning and
                /// ZMoveXYCorrection3_X.
                /// </summary>
                public static class ZMoveXYCorrection3_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection3_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ZMoveXYCorrection3_Y
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection3_Y";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Group 4 is the last numbered ZMoveXYCorrection group. Its three classes follow
                /// the same pattern, so their keys end in "4_Z", "4_X" and "4_Y".
                /// </summary>
                public static class ZMoveXYCorrection4_Z
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection4_Z";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ZMoveXYCorrection4_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection4_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ZMoveXYCorrection4_Y
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZMoveXYCorrection4_Y";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat entry directly under Positioning. Its key keeps the class name
                /// exactly as spelled, with no added separator and no change of case.
                /// </summary>
                public static class AutoRotationOn
                {
                    public const string AsString = "Instrument.Alignments.Positioning.AutoRotationOn";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// SightPosition is both a key holder and a container. It has its own AsString and
                /// ToString, and it also nests NavCam and Navigation3D, whose keys extend its
                /// string by one more segment and then by the entry's own name.
                /// </summary>
                public static class SightPosition
                {
                    /// <summary>
                    /// This string is the text prefix of every key nested below SightPosition. The
                    /// nested keys are written out in full, not built from this constant, so
                    /// editing it here leaves their strings unchanged.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Positioning.SightPosition";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// Every key inside NavCam starts with NavCam's own key plus a dot. For
                    /// example, IROffsetX below yields this class's string followed by
                    /// ".IROffsetX".
                    /// </summary>
                    public static class NavCam
                    {
                        /// <summary>
                        /// This key has five segments: Instrument, Alignments, Positioning,
                        /// SightPosition and NavCam. The nested keys repeat it literally rather
                        /// than referring to it.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam";
                        public static string ToString()
                        {
                            return AsString;
                        }
                        /// <summary>
                        /// Worked path: the type is
                        /// CydaNex.Instrument.Alignments.Positioning.SightPosition.NavCam.IROffsetX.
                        /// Dropping the CydaNex namespace gives the key, which has six
                        /// dot-separated segments.
                        /// </summary>
                        public static class IROffsetX
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.IROffsetX";
                            public static string ToString()
                            {
                                // Here AsString resolves to IROffsetX's own constant, not
                                // NavCam's, because name lookup starts at the innermost class. If
                                // IROffsetX lost its constant, this line would return NavCam's
                                // key, ending in "SightPosition.NavCam", with no build error.
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This class is a sibling of IROffsetX. Its key differs only in the final
                        /// letter of the last segment.
                        /// </summary>
                        public static class IROffsetY
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.IROffsetY";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The IROffset entries are declared in the order X, Y, R and, further
                        /// down, T. Each is an independent class with its own key.
                        /// </summary>
                        public static class IROffsetR
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.IROffsetR";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The class name ends in NavCam even though it already sits under NavCam,
                        /// so the key repeats that word:
                        /// "...NavCam.UseCurrentPrimaryBeamRotationForNavCam". The string follows
                        /// the class name as written.
                        /// </summary>
                        public static class UseCurrentPrimaryBeamRotationForNavCam
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.UseCurrentPrimaryBeamRotationForNavCam";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// IROffsetT is declared after UseCurrentPrimaryBeamRotationForNavCam
                        /// rather than beside the other IROffset classes. Its key still follows the
                        /// same NavCam prefix rule.
                        /// </summary>
                        public static class IROffsetT
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.IROffsetT";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The class name repeats its parents' names, and the key keeps that
                        /// repetition. "SightPosition" and "NavCam" each appear twice in
                        /// "...SightPosition.NavCam.SightPositionNavCamX".
                        /// </summary>
                        public static class SightPositionNavCamX
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamX";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The key matches the X key up to its last character and ends in Y.
                        /// </summary>
                        public static class SightPositionNavCamY
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamY";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// "...SightPositionNavCamZ" is a plain string prefix of the Z_raw key
                        /// below. A prefix test would match both keys, while an equality test
                        /// matches only this one.
                        /// </summary>
                        public static class SightPositionNavCamZ
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamZ";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The lowercase "_raw" suffix is part of the key exactly as spelled. An
                        /// ordinal comparison treats it as different from any key spelled with
                        /// "_Raw".
                        /// </summary>
                        public static class SightPositionNavCamZ_raw
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamZ_raw";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This key ends with the T letter. The NavCam position entries run X, Y,
                        /// Z, Z_raw, T, R in declaration order.
                        /// </summary>
                        public static class SightPositionNavCamT
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamT";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The key ends with the R letter and completes the lettered set before
                        /// RawZ.
                        /// </summary>
                        public static class SightPositionNavCamR
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamR";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// Despite the similar wording, this key is distinct from
                        /// SightPositionNavCamZ_raw: the two share only the NavCam prefix. Here
                        /// "Raw" comes first and is capitalised.
                        /// </summary>
                        public static class RawZ
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.RawZ";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// From here on, the Default entries mirror the X, Y, Z, Z_raw, T, R and
                        /// RawZ set above, in the same order, with "Default" inserted into each
                        /// name. Each is a separate key.
                        /// </summary>
                        public static class SightPositionNavCamDefaultX
                        {
                            /// <summary>
                            /// The key is the non-default X key with "Default" inserted before the
                            /// axis letter: "...SightPositionNavCamDefaultX".
                            /// </summary>
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamDefaultX";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class SightPositionNavCamDefaultY
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamDefaultY";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// As with the non-default pair, this key is a plain text prefix of
                        /// SightPositionNavCamDefaultZ_raw's key.
                        /// </summary>
                        public static class SightPositionNavCamDefaultZ
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamDefaultZ";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The key keeps the same lowercase "_raw" suffix as its non-default
                        /// counterpart.
                        /// </summary>
                        public static class SightPositionNavCamDefaultZ_raw
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamDefaultZ_raw";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class SightPositionNavCamDefaultT
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamDefaultT";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This is the last lettered Default entry, mirroring SightPositionNavCamR.
                        /// </summary>
                        public static class SightPositionNavCamDefaultR
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.SightPositionNavCamDefaultR";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This mirrors RawZ with "Default" placed in front, giving
                        /// "...NavCam.DefaultRawZ".
                        /// </summary>
                        public static class DefaultRawZ
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.NavCam.DefaultRawZ";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                    }
                    /// <summary>
                    /// Navigation3D is a sibling of NavCam under SightPosition, not nested in it.
                    /// Its keys therefore carry "SightPosition.Navigation3D" where NavCam's carry
                    /// "SightPosition.NavCam".
                    /// </summary>
                    public static class Navigation3D
                    {
                        /// <summary>
                        /// This key has five segments, the same depth as NavCam's.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Positioning.SightPosition.Navigation3D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                        /// <summary>
                        /// The five Navigation3D position keys follow the X, Y, Z, T, R order of
                        /// NavCam's position keys, without raw or Default variants.
                        /// </summary>
                        public static class SightPositionNavigation3DX
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.Navigation3D.SightPositionNavigation3DX";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class SightPositionNavigation3DY
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.Navigation3D.SightPositionNavigation3DY";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// Unlike NavCam, no "_raw" key sits beside this Z entry, so this key is
                        /// not a prefix of any other key under Navigation3D.
                        /// </summary>
                        public static class SightPositionNavigation3DZ
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.Navigation3D.SightPositionNavigation3DZ";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class SightPositionNavigation3DT
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.Navigation3D.SightPositionNavigation3DT";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This is the last Navigation3D entry. Its key ends the deepest run of
                        /// six-segment keys in the SightPosition subtree.
                        /// </summary>
                        public static class SightPositionNavigation3DR
                        {
                            public const string AsString = "Instrument.Alignments.Positioning.SightPosition.Navigation3D.SightPositionNavigation3DR";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                    }
                }
                /// <summary>
                /// This entry is back at Positioning level after the SightPosition block closes, so
                /// the key has four segments rather than five or six.
                /// </summary>
                public static class OpticalMicroscopeOffsetX
                {
                    public const string AsString = "Instrument.Alignments.Positioning.OpticalMicroscopeOffsetX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This key matches the X key except for the final letter.
                /// </summary>
                public static class OpticalMicroscopeOffsetY
                {
                    public const string AsString = "Instrument.Alignments.Positioning.OpticalMicroscopeOffsetY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat Positioning key. The name is used verbatim, including the
                /// capitalised "WD".
                /// </summary>
                public static class CoincidenceWD
                {
                    public const string AsString = "Instrument.Alignments.Positioning.CoincidenceWD";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a four-segment key directly under Positioning. Nothing in the type
                /// constrains what value is stored under it.
                /// </summary>
                public static class RotateStageAxis
                {
                    public const string AsString = "Instrument.Alignments.Positioning.RotateStageAxis";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat Positioning key with the same shape as its neighbours.
                /// </summary>
                public static class HolderRotationOffset
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HolderRotationOffset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat Positioning key. The "Enabled" suffix is only part of the name;
                /// the type holds no value or default for it.
                /// </summary>
                public static class CompucentricTiltMapEnabled
                {
                    public const string AsString = "Instrument.Alignments.Positioning.CompucentricTiltMapEnabled";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// HomeOffsetX and HomeOffsetY sit here, while the Z, R and T home offsets come
                /// after STEM4. Declaration order has no effect on the keys, which depend only on
                /// nesting.
                /// </summary>
                public static class HomeOffsetX
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeOffsetX";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class HomeOffsetY
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeOffsetY";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Stage is a container with its own key, one segment below Positioning. Its nested
                /// keys have five segments.
                /// </summary>
                public static class Stage
                {
                    public const string AsString = "Instrument.Alignments.Positioning.Stage";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// This key is "...Positioning.Stage.CoarseStageRawPos", and the class name
                    /// repeats "Stage" after the Stage segment.
                    /// </summary>
                    public static class CoarseStageRawPos
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Stage.CoarseStageRawPos";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is the fine counterpart of CoarseStageRawPos. Only the first word of
                    /// the last segment differs.
                    /// </summary>
                    public static class FineStageRawPos
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Stage.FineStageRawPos";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is a five-segment key under Stage. Like the others, it names an entry
                    /// and holds no strategy value itself.
                    /// </summary>
                    public static class MoveStrategy
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Stage.MoveStrategy";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// StartTrace and StopTrace are two separate keys. Nothing here pairs them or
                    /// requires one before the other.
                    /// </summary>
                    public static class StartTrace
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Stage.StartTrace";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class StopTrace
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Stage.StopTrace";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is the last Stage key. It closes the Stage container, and the entries
                    /// after it return to Positioning level.
                    /// </summary>
                    public static class TraceDefinition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.Stage.TraceDefinition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                }
                /// <summary>
                /// This is a flat Positioning key. The Z axis letter is part of the single name,
                /// not a separate segment.
                /// </summary>
                public static class EucentricZ
                {
                    public const string AsString = "Instrument.Alignments.Positioning.EucentricZ";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This key and the Y counterpart below differ only in the axis letter near the end
                /// of the name.
                /// </summary>
                public static class RotationAxisDeviationFromXAxis
                {
                    public const string AsString = "Instrument.Alignments.Positioning.RotationAxisDeviationFromXAxis";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RotationAxisDeviationFromYAxis
                {
                    public const string AsString = "Instrument.Alignments.Positioning.RotationAxisDeviationFromYAxis";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat Positioning key. The long name is kept whole in the string, with
                /// no abbreviation.
                /// </summary>
                public static class NonperpendicularRotationAxisCorrectionEnabled
                {
                    public const string AsString = "Instrument.Alignments.Positioning.NonperpendicularRotationAxisCorrectionEnabled";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This key's name overlaps the words of the RotationAxisDeviation keys but is a
                /// separate, unrelated string.
                /// </summary>
                public static class RotationDeviationOnTiltAxis
                {
                    public const string AsString = "Instrument.Alignments.Positioning.RotationDeviationOnTiltAxis";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// ZAxisCleaning and TiltAxisCleaning are independent four-segment keys.
                /// </summary>
                public static class ZAxisCleaning
                {
                    public const string AsString = "Instrument.Alignments.Positioning.ZAxisCleaning";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class TiltAxisCleaning
                {
                    public const string AsString = "Instrument.Alignments.Positioning.TiltAxisCleaning";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// The XTiltCorrection keys run from 1 to 5. A T entry for each number is declared
                /// first, then an X entry for each, so a pair such as 3_T and 3_X is two separate
                /// classes with two separate keys.
                /// </summary>
                public static class XTiltCorrection1_T
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection1_T";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// The number sits before the underscore and the letter after it:
                /// "...XTiltCorrection2_T".
                /// </summary>
                public static class XTiltCorrection2_T
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection2_T";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class XTiltCorrection3_T
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection3_T";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class XTiltCorrection4_T
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection4_T";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is the fifth and last T entry. Its X partner, XTiltCorrection5_X, comes
                /// five classes later.
                /// </summary>
                public static class XTiltCorrection5_T
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection5_T";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This starts the X run of the XTiltCorrection series. It pairs by number with
                /// XTiltCorrection1_T.
                /// </summary>
                public static class XTiltCorrection1_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection1_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class XTiltCorrection2_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection2_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class XTiltCorrection3_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection3_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class XTiltCorrection4_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection4_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is the last numbered XTiltCorrection key, closing the series at 5.
                /// </summary>
                public static class XTiltCorrection5_X
                {
                    public const string AsString = "Instrument.Alignments.Positioning.XTiltCorrection5_X";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat Positioning key whose name ends in the letters X and T together,
                /// written as one segment.
                /// </summary>
                public static class StageCompensateXT
                {
                    public const string AsString = "Instrument.Alignments.Positioning.StageCompensateXT";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This class is not part of the numbered XTiltCorrection series. Its name puts
                /// Tilt before X, so its key "...Positioning.TiltXCorrection" shares no text with
                /// those keys beyond the Positioning prefix.
                /// </summary>
                public static class TiltXCorrection
                {
                    public const string AsString = "Instrument.Alignments.Positioning.TiltXCorrection";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat four-segment key under Positioning.
                /// </summary>
                public static class PosSpecimenDeskewingAngle
                {
                    public const string AsString = "Instrument.Alignments.Positioning.PosSpecimenDeskewingAngle";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This key and IsRockingMillHolderRotationAxisAligned both start with "Is" and end
                /// with "RotationAxisAligned", but they are unrelated strings.
                /// </summary>
                public static class IsStemRotationAxisAligned
                {
                    public const string AsString = "Instrument.Alignments.Positioning.IsStemRotationAxisAligned";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class IsRockingMillHolderRotationAxisAligned
                {
                    public const string AsString = "Instrument.Alignments.Positioning.IsRockingMillHolderRotationAxisAligned";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// "...SputteringInsertPosition" and "...SputteringPosition" share the "Sputtering"
                /// start, so a prefix test on "...Positioning.Sputtering" would match both.
                /// </summary>
                public static class SputteringInsertPosition
                {
                    public const string AsString = "Instrument.Alignments.Positioning.SputteringInsertPosition";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class SputteringPosition
                {
                    public const string AsString = "Instrument.Alignments.Positioning.SputteringPosition";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// STEM4 is a container with its own key. Every nested key extends
                /// "Instrument.Alignments.Positioning.STEM4" by one segment.
                /// </summary>
                public static class STEM4
                {
                    public const string AsString = "Instrument.Alignments.Positioning.STEM4";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// This five-segment key under STEM4 keeps the long class name whole.
                    /// </summary>
                    public static class PrepareSystemForBulkPositionsAlignment
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.PrepareSystemForBulkPositionsAlignment";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Enter and Leave are two separate keys. No order between them is enforced
                    /// here.
                    /// </summary>
                    public static class EnterManualUnsafeMode
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.EnterManualUnsafeMode";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class LeaveManualUnsafeMode
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.LeaveManualUnsafeMode";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// InsertMoveableDevice and RetractMoveableDevice differ only in their first
                    /// word.
                    /// </summary>
                    public static class InsertMoveableDevice
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.InsertMoveableDevice";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class RetractMoveableDevice
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.RetractMoveableDevice";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The MoveTo entries come in Standard and InLens pairs, so only the last words
                    /// of the key differ between MoveToPrepareStandard and MoveToPrepareInLens.
                    /// </summary>
                    public static class MoveToPrepareStandard
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.MoveToPrepareStandard";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MoveToPrepareInLens
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.MoveToPrepareInLens";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This key is the Dock counterpart of MoveToPrepareStandard. Its key ends in
                    /// "MoveToDockStandard".
                    /// </summary>
                    public static class MoveToDockStandard
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.MoveToDockStandard";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MoveToDockInLens
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.MoveToDockInLens";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This starts a run of four Standard position keys, Transition, Prepare, Dock
                    /// and Centered. The same run repeats for InLens from
                    /// TransitionToInLensPosition on, in the same order.
                    /// </summary>
                    public static class TransitionToStandardPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.TransitionToStandardPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is a separate key from MoveToPrepareStandard, even though both names
                    /// combine "Prepare" and "Standard".
                    /// </summary>
                    public static class PrepareStandardPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.PrepareStandardPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DockStandardPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.DockStandardPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is the last of the four Standard position keys.
                    /// </summary>
                    public static class CenteredStandardPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.CenteredStandardPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This begins the InLens run. Its key differs from
                    /// TransitionToStandardPosition only in "InLens" replacing "Standard".
                    /// </summary>
                    public static class TransitionToInLensPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.TransitionToInLensPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class PrepareInLensPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.PrepareInLensPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DockInLensPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.DockInLensPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is the last STEM4 key. After it the nesting returns to Positioning
                    /// level.
                    /// </summary>
                    public static class CenteredInLensPosition
                    {
                        public const string AsString = "Instrument.Alignments.Positioning.STEM4.CenteredInLensPosition";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                }
                /// <summary>
                /// This continues the home offsets begun by HomeOffsetX and HomeOffsetY. The key
                /// has four segments like theirs.
                /// </summary>
                public static class HomeOffsetZ
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeOffsetZ";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class HomeOffsetR
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeOffsetR";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is the last single-axis home offset key, after Z and R.
                /// </summary>
                public static class HomeOffsetT
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeOffsetT";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// The name uses the plural "Offsets", unlike the singular in HomeOffsetX through
                /// HomeOffsetT, and the key keeps the plural.
                /// </summary>
                public static class HomeOffsetsDirty
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeOffsetsDirty";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is a flat four-segment Positioning key.
                /// </summary>
                public static class HomeAxis
                {
                    public const string AsString = "Instrument.Alignments.Positioning.HomeAxis";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// This is the last Positioning entry, which closes the Positioning branch.
                /// </summary>
                public static class SynchronizeAxesProfiles
                {
                    public const string AsString = "Instrument.Alignments.Positioning.SynchronizeAxesProfiles";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

            }
            public static partial class Detectors
            {
                /// <summary>
                /// Detectors holds its own key directly, one segment below Alignments. Its text is
                /// the prefix of every detector key that follows.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Detectors";
                /// <summary>
                /// This returns "Instrument.Alignments.Detectors". Nested classes such as EDS1
                /// return their own longer keys, not this one.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }
                /// <summary>
                /// EDS1 is a container with its own four-segment key. The digit 1 is part of the
                /// name.
                /// </summary>
                public static class EDS1
                {
                    public const string AsString = "Instrument.Alignments.Detectors.EDS1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// The key has five segments: Instrument, Alignments, Detectors, EDS1 and
                    /// BootTemperature.
                    /// </summary>
                    public static class BootTemperature
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.EDS1.BootTemperature";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                }
                /// <summary>
                /// LVD is a container whose nested keys all begin
                /// "Instrument.Alignments.Detectors.LVD.".
                /// </summary>
                public static class LVD
                {
                    public const string AsString = "Instrument.Alignments.Detectors.LVD";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// This five-segment key under LVD keeps the long class name whole.
                    /// </summary>
                    public static class SecondsLeftToEndTemperatureDrift
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.SecondsLeftToEndTemperatureDrift";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...LVD.EnhancedContrast" is a plain string prefix of the
                    /// EnhancedContrastSlope, Intercept and IntersectionPoint keys further down. An
                    /// equality test tells them apart, but a prefix test matches all of them.
                    /// </summary>
                    public static class EnhancedContrast
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.EnhancedContrast";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// BiasRaw and OffsetRaw both end in "Raw" but are separate keys.
                    /// </summary>
                    public static class BiasRaw
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.BiasRaw";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The mixed-case name is kept as is, so this key segment is "LvdfeOffset"
                    /// while its parent segment is the all-capital "LVD".
                    /// </summary>
                    public static class LvdfeOffset
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.LvdfeOffset";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...LVD.LvdfeOffset" is a string prefix of this key.
                    /// </summary>
                    public static class LvdfeOffsetCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.LvdfeOffsetCalibration";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// FreezerLvd and FreezerDabe share the "Freezer" start and are independent
                    /// keys.
                    /// </summary>
                    public static class FreezerLvd
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.FreezerLvd";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The same class name also appears under MIFE.VsGad, MIFE.InColumnDetector and
                    /// MIFE.MirrorDetector. Nesting keeps the types apart and the differing
                    /// prefixes keep the strings apart, so this key ends in "LVD.DabePreAmpOn" and
                    /// never equals the MIFE ones.
                    /// </summary>
                    public static class DabePreAmpOn
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.DabePreAmpOn";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This key ends in "DabeGainDb", not the "DabeGain" used under MIFE. The two
                    /// spellings are distinct strings.
                    /// </summary>
                    public static class DabeGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.DabeGainDb";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// OffsetCalibrationSave and DabeGainDbCalibrationSave share the
                    /// "CalibrationSave" ending. Each is its own key.
                    /// </summary>
                    public static class OffsetCalibrationSave
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.OffsetCalibrationSave";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is a five-segment key under LVD. It is distinct from LvdfeOffset,
                    /// although both mention an offset.
                    /// </summary>
                    public static class OffsetRaw
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.OffsetRaw";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// DabeAmpEnable and DabePreAmpOn are different names and therefore different
                    /// keys.
                    /// </summary>
                    public static class DabeAmpEnable
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.DabeAmpEnable";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...LVD.DabeGainDb" is a plain string prefix of this key.
                    /// </summary>
                    public static class DabeGainDbCalibrationSave
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.DabeGainDbCalibrationSave";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FreezerDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.FreezerDabe";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The same class name is declared under MIFE. The keys differ only in the
                    /// "LVD" or "MIFE" segment.
                    /// </summary>
                    public static class ResetAutoGainOffsetCalibrationParams
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.ResetAutoGainOffsetCalibrationParams";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// LvdOffsetTable and LvdGainTable differ only in their middle word.
                    /// </summary>
                    public static class LvdOffsetTable
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.LvdOffsetTable";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class LvdGainTable
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.LvdGainTable";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The Slope and Intercept entries come in numbered pairs 1 and 2, declared
                    /// interleaved: Slope1, Intercept1, Slope2, Intercept2.
                    /// </summary>
                    public static class EnhancedContrastSlope1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.EnhancedContrastSlope1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class EnhancedContrastIntercept1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.EnhancedContrastIntercept1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class EnhancedContrastSlope2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.EnhancedContrastSlope2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class EnhancedContrastIntercept2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.EnhancedContrastIntercept2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is a five-segment key under LVD.
                    /// </summary>
                    public static class MidLevel
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.MidLevel";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This key shares the "EnhancedContrast" start with the Slope and Intercept
                    /// keys but is a separate entry.
                    /// </summary>
                    public static class EnhancedContrastIntersectionPoint
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.EnhancedContrastIntersectionPoint";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is the last LVD key, closing the LVD container.
                    /// </summary>
                    public static class OffsetErrors
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.LVD.OffsetErrors";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                }

                public static partial class MIFE
                {
                    /// <summary>
                    /// MIFE holds its own four-segment key, "Instrument.Alignments.Detectors.MIFE".
                    /// All its nested groups and entries extend it.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Detectors.MIFE";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// VsGad's first six entries use the same names as InColumnDetector's. For
                    /// example, VsGad.DabeGain and InColumnDetector.DabeGain are distinct keys that
                    /// differ only in the group segment.
                    /// </summary>
                    public static class VsGad
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad";
                        public static string ToString()
                        {
                            return AsString;
                        }
                        /// <summary>
                        /// The key is six segments deep: Instrument, Alignments, Detectors, MIFE,
                        /// VsGad and DabePreAmpOn.
                        /// </summary>
                        public static class DabePreAmpOn
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.DabePreAmpOn";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This key ends in "DabeGain" with no "Db" suffix, unlike LVD.DabeGainDb.
                        /// </summary>
                        public static class DabeGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.DabeGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// MifeGain repeats the MIFE name in mixed case, so the key holds "MIFE"
                        /// and "MifeGain" as two different segments.
                        /// </summary>
                        public static class MifeGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.MifeGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The trailing digit is part of the class name and the key. Indices 0, 1
                        /// and 2 are three separate keys, not one indexed key.
                        /// </summary>
                        public static class PreOffsetForTiaGain0
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.PreOffsetForTiaGain0";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class PreOffsetForTiaGain1
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.PreOffsetForTiaGain1";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class PreOffsetForTiaGain2
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.PreOffsetForTiaGain2";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This is the last VsGad entry. It has no counterpart among
                        /// InColumnDetector's entries.
                        /// </summary>
                        public static class IsSsfe1ChHighGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.VsGad.IsSsfe1ChHighGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                    }
                    /// <summary>
                    /// StoreCalibrations is a direct child of MIFE, not of VsGad, so its key has
                    /// five segments rather than six.
                    /// </summary>
                    public static class StoreCalibrations
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.StoreCalibrations";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...MIFE.RestartMife" is a plain string prefix of "...MIFE.RestartMifeDabe".
                    /// A StartsWith test on this key would match both, while an equality test, or a
                    /// prefix test that includes a trailing dot, would not.
                    /// </summary>
                    public static class RestartMife
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.RestartMife";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// RestartMifeDabe is a sibling of RestartMife, not nested under it. Both keys
                    /// end after the MIFE segment plus their own name.
                    /// </summary>
                    public static class RestartMifeDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.RestartMifeDabe";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// This is the MIFE counterpart of LVD.ResetAutoGainOffsetCalibrationParams.
                    /// Only the detector segment differs between the two keys.
                    /// </summary>
                    public static class ResetAutoGainOffsetCalibrationParams
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.ResetAutoGainOffsetCalibrationParams";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// InColumnDetector is a group with its own five-segment key. Its entries
                    /// repeat VsGad's names under a different group segment.
                    /// </summary>
                    public static class InColumnDetector
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector";
                        public static string ToString()
                        {
                            return AsString;
                        }
                        /// <summary>
                        /// The key is "...MIFE.InColumnDetector.DabePreAmpOn", distinct from the
                        /// VsGad and MirrorDetector keys of the same name.
                        /// </summary>
                        public static class DabePreAmpOn
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector.DabePreAmpOn";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class DabeGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector.DabeGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class MifeGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector.MifeGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// As under VsGad, the digits 0 to 2 make three separate keys.
                        /// </summary>
                        public static class PreOffsetForTiaGain0
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector.PreOffsetForTiaGain0";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class PreOffsetForTiaGain1
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector.PreOffsetForTiaGain1";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        public static class PreOffsetForTiaGain2
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.InColumnDetector.PreOffsetForTiaGain2";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }

                    }
                    public static partial class MirrorDetector
                    {
                        /// <summary>
                        /// MirrorDetector holds its own five-segment key. Its nested entries extend
                        /// it by one segment each.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector";
                        public static string ToString()
                        {
                            return AsString;
                        }
                        /// <summary>
                        /// This is the fourth class named DabePreAmpOn in the tree. Its key ends
                        /// "MirrorDetector.DabePreAmpOn".
                        /// </summary>
                        public static class DabePreAmpOn
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector.DabePreAmpOn";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// The key differs from VsGad.DabeGain and InColumnDetector.DabeGain only
                        /// in the group segment.
                        /// </summary>
                        public static class DabeGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector.DabeGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This is a six-segment key under MirrorDetector, following the same
                        /// naming as the other MIFE groups.
                        /// </summary>
                        public static class MifeGain
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector.MifeGain";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// This is the last key in the tree. It is the only PreOffsetForTiaGain
                        /// entry under MirrorDetector.
                        /// </summary>
                        public static class PreOffsetForTiaGain0
                        {
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector.PreOffsetForTiaGain0";
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }
                }
            }
        }
    }
}
