/*
 * Defines a tree of nested static classes in which each AsString constant is that class's dotted
 * path below the namespace, starting at Instrument, so code can name a setting by type and get the
 * matching key text. Each class that declares AsString also declares a static ToString returning
 * it, so reading AsString and calling ToString always give the same value. There is no shared
 * mutable state, no branching logic and no call order to respect, and every value is fixed at
 * compile time. The tree covers two focus convolution entries, two stigmator groups with the same
 * eleven setting names, eight ACB blocks, a bank of numbered dynamic-contrast keys, and two lens
 * alignment entries.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class AutoFunctions
        {
            public static partial class AutoFocuses
            {
                public static partial class AutoFocusE_Convolution
                {
                    /// <summary>
                    /// Static classes cannot be instantiated, so this static ToString is the only
                    /// way to ask the type itself for its key. It hides the inherited
                    /// object.ToString rather than overriding it, and returns whatever AsString
                    /// resolves to for AutoFocusE_Convolution at compile time.
                    /// </summary>
                    public static string ToString() => AsString;
                }

                public static class AutoFocusI_Convolution
                {
                    /// <summary>
                    /// A const is copied into each caller when that caller compiles, so an edit to
                    /// this text reaches other assemblies only after they are rebuilt. Renaming the
                    /// class does not change this string, so a rename must be matched by an edit
                    /// here.
                    /// </summary>
                    public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI_Convolution";

                    /// <summary>
                    /// Returns exactly the string that reading AsString gives, and the two routes
                    /// cannot disagree because one is defined as the other.
                    /// </summary>
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// Groups the stigmator keys: its own key, the two groups AutoStigmatorE and
            /// AutoStigmatorI that declare the same eleven setting names in the same order, and two
            /// convolution keys that sit beside those groups rather than inside them.
            /// </summary>
            public static class AutoStigmators
            {
                /// <summary>
                /// Parent key of the whole stigmator branch. Each nested key extends it with a dot
                /// and further segments; for example, appending .AutoStigmatorE.DwellTime gives the
                /// DwellTime key of the E group.
                /// </summary>
                public const string AsString = "Instrument.AutoFunctions.AutoStigmators";

                /// <summary>
                /// A static class cannot be passed around as a value, so calling this method or
                /// reading AsString is how the branch is turned into its key text.
                /// </summary>
                public static string ToString() => AsString;

                /// <summary>
                /// Holds the E group's eleven setting keys. Adding, removing or renaming a name
                /// here has no effect on AutoStigmatorI, so both groups must be edited together to
                /// keep their member sets equal.
                /// </summary>
                public static class AutoStigmatorE
                {
                    /// <summary>
                    /// Group key. It is a plain string prefix of all eleven nested keys, and also
                    /// of AutoStigmatorE_Convolution, which is not nested here, so a StartsWith
                    /// test on this text alone does not isolate the group's children.
                    /// </summary>
                    public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE";

                    public static string ToString() => AsString;

                    /// <summary>
                    /// Key for StigPoints in the E group. StigPointsFine below is a sibling key,
                    /// not a child, even though its name extends this one.
                    /// </summary>
                    public static class StigPoints
                    {
                        /// <summary>
                        /// This text is an exact prefix of the StigPointsFine key, because that key
                        /// only appends Fine. A prefix match would treat both as the same setting,
                        /// while an equality test keeps them apart.
                        /// </summary>
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.StigPoints";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Sibling of StigPoints under AutoStigmatorE. Its path has no separate
                    /// StigPoints segment, so it is reached as AutoStigmatorE.StigPointsFine, not
                    /// as StigPoints.Fine.
                    /// </summary>
                    public static class StigPointsFine
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.StigPointsFine";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Key for DwellTime in the E group. These classes only name settings, so
                    /// nothing here holds a dwell value, a unit or a range.
                    /// </summary>
                    public static class DwellTime
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.DwellTime";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Key for Images in the E group. Like every leaf in this tree, the class has
                    /// no members beyond its constant and ToString.
                    /// </summary>
                    public static class Images
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.Images";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Key for AutoCalcRangeMultiple. Like StigPoints, it is a string prefix of its
                    /// Fine sibling, the next key, so the same care between prefix and equality
                    /// matching applies.
                    /// </summary>
                    public static class AutoCalcRangeMultiple
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.AutoCalcRangeMultiple";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Fine sibling of AutoCalcRangeMultiple. The two keys differ only by the
                    /// trailing Fine in the last segment.
                    /// </summary>
                    public static class AutoCalcRangeMultipleFine
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.AutoCalcRangeMultipleFine";

                        public static string ToString() => AsString;
                    }

                    public static class UseCurrentStigAsCenter
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.UseCurrentStigAsCenter";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// The code defines no link between this key and the point-count or range keys
                    /// above, so each leaf stands on its own.
                    /// </summary>
                    public static class PerformFullSweep
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.PerformFullSweep";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// ReuseCurrentDwell and DwellTime are separate keys that share only the group
                    /// prefix, and neither class refers to the other.
                    /// </summary>
                    public static class ReuseCurrentDwell
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.ReuseCurrentDwell";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Leaf key for LogSharpnessData. Its full text is the E group key followed by
                    /// .LogSharpnessData.
                    /// </summary>
                    public static class LogSharpnessData
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.LogSharpnessData";

                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Last of the eleven E group keys. AutoStigmatorI also ends with
                    /// DefaultDatasourceIndex, which keeps the two lists aligned position by
                    /// position.
                    /// </summary>
                    public static class DefaultDatasourceIndex
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE.DefaultDatasourceIndex";

                        public static string ToString() => AsString;
                    }
                }

                public static class AutoStigmatorI
                {
                    /// <summary>
                    /// Group key for I. Like the E group key, it is a plain prefix of a key outside
                    /// the group, here AutoStigmatorI_Convolution.
                    /// </summary>
                    public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI";

                    public static string ToString() => AsString;

                    /// <summary>
                    /// Mirror of AutoStigmatorE.StigPoints. Swapping the group segment turns the E
                    /// key into this one, and in both groups StigPoints stays a prefix of its Fine
                    /// sibling.
                    /// </summary>
                    public static class StigPoints
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.StigPoints";

                        public static string ToString() => AsString;
                    }

                    public static class StigPointsFine
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.StigPointsFine";

                        public static string ToString() => AsString;
                    }

                    public static class DwellTime
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.DwellTime";

                        public static string ToString() => AsString;
                    }

                    public static class Images
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.Images";

                        public static string ToString() => AsString;
                    }

                    public static class AutoCalcRangeMultiple
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.AutoCalcRangeMultiple";

                        public static string ToString() => AsString;
                    }

                    public static class AutoCalcRangeMultipleFine
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.AutoCalcRangeMultipleFine";

                        public static string ToString() => AsString;
                    }

                    public static class UseCurrentStigAsCenter
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.UseCurrentStigAsCenter";

                        public static string ToString() => AsString;
                    }

                    public static class PerformFullSweep
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.PerformFullSweep";

                        public static string ToString() => AsString;
                    }

                    public static class ReuseCurrentDwell
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.ReuseCurrentDwell";

                        public static string ToString() => AsString;
                    }

                    public static class LogSharpnessData
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.LogSharpnessData";

                        public static string ToString() => AsString;
                    }

                    public static class DefaultDatasourceIndex
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI.DefaultDatasourceIndex";

                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Declared directly under AutoStigmators, not inside AutoStigmatorI, so its path
                /// has no AutoStigmatorI segment. Its text still starts with the AutoStigmatorI key
                /// and differs from it only by the _Convolution suffix.
                /// </summary>
                public static class AutoStigmatorI_Convolution
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorI_Convolution";

                    public static string ToString() => AsString;
                }

                public static class AutoStigmatorE_Convolution
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoStigmators.AutoStigmatorE_Convolution";

                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// Gain and offset keys. There are eight ACB blocks of identical shape, then
            /// dynamic-contrast keys: one global enable, modes 1 to 4, and enables, digital
            /// enables, gains and offsets numbered 1 to 8.
            /// </summary>
            public static class AutoGainOffsets
            {
                /// <summary>
                /// Branch key. Each ACB and dynamic-contrast key begins with this text plus a dot;
                /// for example, ACB3's BlackTarget appends .ACB3.Parameters.BlackTarget.
                /// </summary>
                public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets";

                public static string ToString() => AsString;

                /// <summary>
                /// First ACB block. Each block holds nine keys: its own, Parameters with
                /// BlackTarget and WhiteTarget, and RegionOfInterest with four sides, so the eight
                /// blocks give 72 keys in total.
                /// </summary>
                public static class ACB1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1";

                    public static string ToString() => AsString;

                    /// <summary>
                    /// Parameters is both a key of its own and the parent of the two target keys,
                    /// so its string is a prefix of both of theirs.
                    /// </summary>
                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.Parameters";

                        public static string ToString() => AsString;

                        /// <summary>
                        /// Black target key of ACB1. The code gives it no value or range, only a
                        /// name.
                        /// </summary>
                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        /// <summary>
                        /// White target key of ACB1, sibling to BlackTarget under Parameters.
                        /// Neither class constrains the two targets relative to each other.
                        /// </summary>
                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    /// <summary>
                    /// RegionOfInterest is a key and the parent of four side keys. Because these
                    /// are names only, the classes enforce no relation between the sides, such as
                    /// left lying below right.
                    /// </summary>
                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.RegionOfInterest";

                        public static string ToString() => AsString;

                        /// <summary>
                        /// Left side key of the ACB1 region. The sides are declared left, right,
                        /// top, bottom, and that order repeats in every ACB block.
                        /// </summary>
                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        /// <summary>
                        /// Right side key. Its string differs from PositionLeft only in the final
                        /// segment.
                        /// </summary>
                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        /// <summary>
                        /// Top side key of the ACB1 region.
                        /// </summary>
                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        /// <summary>
                        /// Bottom side key, the last of ACB1's nine keys.
                        /// </summary>
                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB1.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Same nine-key shape as ACB1. Each string differs from its ACB1 counterpart only
                /// in the ACB digit; for example, ACB1.RegionOfInterest.PositionTop becomes
                /// ACB2.RegionOfInterest.PositionTop.
                /// </summary>
                public static class ACB2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB2.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Third block. To add a block by copying one, change the digit in each class name
                /// and also in each of the nine strings, because the strings are not derived from
                /// the names.
                /// </summary>
                public static class ACB3
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB3.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Fourth block. Its keys are independent of ACB1 to ACB3, so the same side name
                /// under a different ACB number is a different key.
                /// </summary>
                public static class ACB4
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB4.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Fifth block. The dynamic-contrast keys below are also numbered 1 to 8, but no
                /// code here ties ACB5 to any dynamic-contrast key numbered 5.
                /// </summary>
                public static class ACB5
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB5.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Sixth block, with the same nine keys as the others.
                /// </summary>
                public static class ACB6
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB6.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Seventh block. Its Parameters key, for example, reads
                /// Instrument.AutoFunctions.AutoGainOffsets.ACB7.Parameters.
                /// </summary>
                public static class ACB7
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB7.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Eighth and last ACB block, the highest ACB number in this tree.
                /// </summary>
                public static class ACB8
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8";

                    public static string ToString() => AsString;

                    public static class Parameters
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.Parameters";

                        public static string ToString() => AsString;

                        public static class BlackTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.Parameters.BlackTarget";

                            public static string ToString() => AsString;
                        }

                        public static class WhiteTarget
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.Parameters.WhiteTarget";

                            public static string ToString() => AsString;
                        }
                    }

                    public static class RegionOfInterest
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.RegionOfInterest";

                        public static string ToString() => AsString;

                        public static class PositionLeft
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.RegionOfInterest.PositionLeft";

                            public static string ToString() => AsString;
                        }

                        public static class PositionRight
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.RegionOfInterest.PositionRight";

                            public static string ToString() => AsString;
                        }

                        public static class PositionTop
                        {
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.RegionOfInterest.PositionTop";

                            public static string ToString() => AsString;
                        }

                        public static class PositionBottom
                        {
                            /// <summary>
                            /// Bottom side key of ACB8, the final ACB key before the
                            /// dynamic-contrast keys.
                            /// </summary>
                            public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.ACB8.RegionOfInterest.PositionBottom";

                            public static string ToString() => AsString;
                        }
                    }
                }

                /// <summary>
                /// Single global dynamic-contrast enable key. It has no number and is separate from
                /// the numbered DynamicContrastEnable keys further down.
                /// </summary>
                public static class DynamicContrastAutoFunctionEnable
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastAutoFunctionEnable";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Mode keys exist only for numbers 1 to 4, while enables, digital enables, gains
                /// and offsets run from 1 to 8. Code that loops over indices 1 to 8 finds no Mode5
                /// class in this tree.
                /// </summary>
                public static class DynamicContrastMode1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode1";

                    public static string ToString() => AsString;

                    /// <summary>
                    /// AvailableStates is a child key of DynamicContrastMode1, so its string is the
                    /// mode key plus .AvailableStates. No states are listed here.
                    /// </summary>
                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode1.AvailableStates";

                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Mode 2 key with its own AvailableStates child, the same shape as mode 1.
                /// </summary>
                public static class DynamicContrastMode2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode2";

                    public static string ToString() => AsString;

                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode2.AvailableStates";

                        public static string ToString() => AsString;
                    }
                }

                public static class DynamicContrastMode3
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode3";

                    public static string ToString() => AsString;

                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode3.AvailableStates";

                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Fourth and highest mode key, again with an AvailableStates child.
                /// </summary>
                public static class DynamicContrastMode4
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode4";

                    public static string ToString() => AsString;

                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastMode4.AvailableStates";

                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Enable keys 1 to 4 are declared together here, followed by digital enables 1 to
                /// 4 and then gain and offset pairs 1 to 4. Keys 5 to 8 repeat the same pattern
                /// later.
                /// </summary>
                public static class DynamicContrastEnable1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable1";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastEnable2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable2";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastEnable3
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable3";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastEnable4
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable4";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Digital enable keys are separate from enable keys of the same number. For index
                /// 1, DynamicContrastEnable1 and DynamicContrastDigitalEnable1 are distinct
                /// strings.
                /// </summary>
                public static class DynamicContrastDigitalEnable1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable1";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastDigitalEnable2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable2";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastDigitalEnable3
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable3";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastDigitalEnable4
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable4";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Gain and offset keys alternate per index: Gain1, Offset1, Gain2 and so on. The
                /// trailing digit is the only thing that tells one index from another.
                /// </summary>
                public static class DynamicContrastGain1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain1";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Offset key for index 1, declared right after its gain.
                /// </summary>
                public static class DynamicContrastOffset1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset1";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastGain2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain2";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastOffset2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset2";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastGain3
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain3";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastOffset3
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset3";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastGain4
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain4";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastOffset4
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset4";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Start of the second run, covering indices 5 to 8 in the same enable, digital
                /// enable, gain and offset order used for 1 to 4.
                /// </summary>
                public static class DynamicContrastEnable5
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable5";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastEnable6
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable6";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastEnable7
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable7";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastEnable8
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastEnable8";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Digital enables for indices 5 to 8, mirroring those for 1 to 4.
                /// </summary>
                public static class DynamicContrastDigitalEnable5
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable5";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastDigitalEnable6
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable6";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastDigitalEnable7
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable7";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastDigitalEnable8
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastDigitalEnable8";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Gain and offset pairs from index 5 onward. No Mode5 to Mode8 keys accompany
                /// them.
                /// </summary>
                public static class DynamicContrastGain5
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain5";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastOffset5
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset5";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastGain6
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain6";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastOffset6
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset6";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastGain7
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain7";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastOffset7
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset7";

                    public static string ToString() => AsString;
                }

                public static class DynamicContrastGain8
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastGain8";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Offset for index 8, the last dynamic-contrast key. The numbered range ends at 8
                /// and has no index 0.
                /// </summary>
                public static class DynamicContrastOffset8
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoGainOffsets.DynamicContrastOffset8";

                    public static string ToString() => AsString;
                }
            }

            public static partial class AutoLensAlignments
            {
                /// <summary>
                /// Key of the lens alignment branch. The class is partial, and its two nested keys
                /// here follow the same pattern of a constant plus ToString.
                /// </summary>
                public const string AsString = "Instrument.AutoFunctions.AutoLensAlignments";

                public static string ToString() => AsString;

                /// <summary>
                /// First lens alignment key, a leaf with no nested keys.
                /// </summary>
                public static class AutoLensAlignment1
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoLensAlignments.AutoLensAlignment1";

                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Second lens alignment key, independent of the first. Nothing in the code orders
                /// or couples the two.
                /// </summary>
                public static class AutoLensAlignment2
                {
                    public const string AsString = "Instrument.AutoFunctions.AutoLensAlignments.AutoLensAlignment2";

                    public static string ToString() => AsString;
                }
            }
        }
    }
}
