/*
 * Defines a tree of static classes nested under Instrument, Alignments and Detectors. The classes
 * here declare only string constants named AsString and static ToString methods that return them.
 * Each constant spells out the dotted path of the class that holds it, starting at Instrument and
 * leaving out the CydaNex namespace, so callers can name an alignment entry through a type path
 * the compiler checks and still get its plain string. Nothing holds state and there is no call
 * order to keep: AsString is a compile-time constant and ToString returns it. ETD, CLD and MPPC
 * carry a key for the group node itself, and many leaf names recur under more than one group.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Detectors
            {
                public static partial class MIFE
                {
                    public static partial class MirrorDetector
                    {
                        /// <summary>
                        /// One of two sibling keys that differ only in the trailing digit 1 or 2.
                        /// The digit is part of the string, so the Gain1 and Gain2 keys never
                        /// compare equal. The enclosing MIFE and MirrorDetector classes declare no
                        /// key of their own here, unlike ETD, CLD and MPPC below, so there is no
                        /// node string to test these two against by prefix.
                        /// </summary>
                        public static class PreOffsetForTiaGain1
                        {
                            /// <summary>
                            /// Being const, the value is fixed at compile time and copied into
                            /// every caller that reads it, so an edit to this text reaches other
                            /// assemblies only when they are rebuilt. A const string can also serve
                            /// as a switch case label or an attribute argument, which a static
                            /// readonly field could not.
                            /// </summary>
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector.PreOffsetForTiaGain1";

                            /// <summary>
                            /// Static and parameterless, so it is called on the type name as
                            /// PreOffsetForTiaGain1.ToString(); a static class has no instance on
                            /// which object.ToString could run. It returns exactly the AsString
                            /// text, for callers that want a method call rather than a field read.
                            /// </summary>
                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                        /// <summary>
                        /// Same layout as PreOffsetForTiaGain1. A further key of this kind would
                        /// follow the same pattern: a nested static class whose name matches the
                        /// last segment of its string, with the full path written out by hand.
                        /// </summary>
                        public static class PreOffsetForTiaGain2
                        {
                            /// <summary>
                            /// Differs from the Gain1 key in its final character only, so any code
                            /// that trims or parses the last character of these keys sees 1 or 2.
                            /// </summary>
                            public const string AsString = "Instrument.Alignments.Detectors.MIFE.MirrorDetector.PreOffsetForTiaGain2";

                            public static string ToString()
                            {
                                return AsString;
                            }
                        }
                    }
                }
                /// <summary>
                /// Group node for the ETD entries. Unlike MIFE, it carries its own key, and that
                /// key is a prefix of every nested ETD key: the node string plus ".BiasV1" gives
                /// the BiasV1 key. A StartsWith test against this value therefore selects the whole
                /// group, while an exact comparison selects only the node.
                /// </summary>
                public static class ETD
                {
                    /// <summary>
                    /// The string has no trailing dot. The nested constants do not build on it;
                    /// each repeats the full path with its own "." separator, so editing this value
                    /// leaves the child strings unchanged.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Detectors.ETD";

                    /// <summary>
                    /// Called as Detectors.ETD.ToString(). Each nested class declares its own
                    /// ToString, so ETD.BiasV1.ToString() returns the child key, not this one.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// The same leaf name appears under CLD but yields "...CLD.BiasV1", while MPPC
                    /// spells it BiasV without the digit. The parent class decides the string, so
                    /// callers must name the full path rather than the leaf alone.
                    /// </summary>
                    public static class BiasV1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.BiasV1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// First of the entries whose leaf begins with Mofe. Each is a separate class
                    /// with its own string, and their order in the source has no effect on the
                    /// values.
                    /// </summary>
                    public static class MofeEnTia
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.MofeEnTia";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The same OffsetCmp word appears three ways: MofeOffsetCmp here, OffsetCmp1
                    /// under MPPC and MPFE_OffsetCmp_Signal1 under CLD. Each spelling yields its
                    /// own distinct string.
                    /// </summary>
                    public static class MofeOffsetCmp
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.MofeOffsetCmp";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...ETD.MofeOffsetCalibration" and the OffsetCalibration key further down
                    /// differ by the Mofe word at the start of the last segment, so neither string
                    /// is a prefix of the other.
                    /// </summary>
                    public static class MofeOffsetCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.MofeOffsetCalibration";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// RestartMofe and PowerDownMofe further down put Mofe at the end of the leaf
                    /// rather than the start. A StartsWith test on "Mofe" against the last segment
                    /// finds this key and its Mofe-prefixed siblings but misses those two.
                    /// </summary>
                    public static class MofeBiasKnot
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.MofeBiasKnot";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Vop1 recurs under CLD and MPPC. Each copy is a separate class with its own
                    /// constant, so changing one string leaves the other two as they are.
                    /// </summary>
                    public static class Vop1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.Vop1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...ETD.GainDb" is a prefix of no other ETD key, because DabeGainDb and
                    /// MaxGainDb put their extra words before GainDb. Under CLD, by contrast,
                    /// DabeGainDb prefixes several keys.
                    /// </summary>
                    public static class GainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.GainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Paired by name with GainDb. MPPC spells the same pair MppcGainDb and
                    /// MppcMaxGainDb, so a loop that builds keys from a parent path and a fixed
                    /// leaf name would produce MPPC strings that no class here declares.
                    /// </summary>
                    public static class MaxGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.MaxGainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...ETD.Freezer" is a prefix of "...ETD.FreezerDabe" below, so only a
                    /// whole-string comparison keeps the two apart. The same overlap exists between
                    /// MPPC.Freezer and MPPC.FreezerDabe.
                    /// </summary>
                    public static class Freezer
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.Freezer";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// A single key under ETD. CLD splits the same leaf into FreezerDabe_Signal1 to
                    /// _Signal4 and keeps Freezer as one key.
                    /// </summary>
                    public static class FreezerDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.FreezerDabe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...ETD.Offset" is a prefix of both "...ETD.OffsetCalibration" and
                    /// "...ETD.OffsetRaw". Matching by StartsWith on it picks up three keys, while
                    /// matching with == picks up one.
                    /// </summary>
                    public static class Offset
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Pairs with Offset the way DabeGainDbCalibration pairs with DabeGainDb. In
                    /// each pair the base key is a prefix of the calibration key.
                    /// </summary>
                    public static class OffsetCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.OffsetCalibration";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// CLD carries this leaf per signal, as OffsetRaw_Signal1 to _Signal4, rather
                    /// than as one key.
                    /// </summary>
                    public static class OffsetRaw
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.OffsetRaw";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// ETD names this DabeAmpEnable, while CLD has DabeAmpOn_Signal1 to _4 and
                    /// AmpEnable_Signal1 to _4. These are all distinct strings, and none of them
                    /// equals this one after the parent segment is swapped.
                    /// </summary>
                    public static class DabeAmpEnable
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.DabeAmpEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The same leaf name exists under CLD and MPPC. The MPPC class of this name is
                    /// partial and declares only the constant.
                    /// </summary>
                    public static class DabePreAmpOn
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.DabePreAmpOn";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...ETD.DabeGainDb" followed by "Calibration" is exactly the
                    /// DabeGainDbCalibration key below, so a StartsWith test on this value matches
                    /// both keys.
                    /// </summary>
                    public static class DabeGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.DabeGainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDbCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.DabeGainDbCalibration";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// CLD declares the same leaf name. The two strings differ only in the ETD or
                    /// CLD segment, so taking the class from the wrong parent sends the other
                    /// group's key.
                    /// </summary>
                    public static class ResetAutoGainOffsetCalibrationParams
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.ResetAutoGainOffsetCalibrationParams";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// RestartMofe and PowerDownMofe form ETD's pair. CLD's pair is RestartMpfe and
                    /// PowerDownMpfe, which differs by one letter, o against p, and so gives
                    /// different strings.
                    /// </summary>
                    public static class RestartMofe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.RestartMofe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class PowerDownMofe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.PowerDownMofe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// First of four fit coefficient keys, ending ACal, BCal, KCal and KKCal. CLD
                    /// names its fourth K2Cal and repeats the set four times under A_ to D_
                    /// prefixes, so an ETD key cannot be turned into a CLD key by swapping the
                    /// parent segment alone.
                    /// </summary>
                    public static class FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Ends in KKCal, where each matching CLD key ends in K2Cal.
                    /// </summary>
                    public static class FitCoefKKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.FitCoefKKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The leaf names both Mppc and Etd, yet the class sits under ETD, so its
                    /// string is "...ETD.StoreMppcEtdOneWireData" and MPPC.AsString is not a prefix
                    /// of it. CLD's counterpart is StoreCldOneWireData.
                    /// </summary>
                    public static class StoreMppcEtdOneWireData
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.StoreMppcEtdOneWireData";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The leaf repeats the parent name with an underscore, giving
                    /// "...ETD.ETD_DNumber". The string therefore holds ETD twice, once as its own
                    /// segment and once inside the leaf.
                    /// </summary>
                    public static class ETD_DNumber
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.ETD_DNumber";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Shares the ETD_ leaf prefix with ETD_DNumber, so "...ETD.ETD_" is the common
                    /// start of these two keys and of no other key here.
                    /// </summary>
                    public static class ETD_InstallDate
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.ETD_InstallDate";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Also declared under CLD. The two keys differ only in the parent segment.
                    /// </summary>
                    public static class Detector1wMemory
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.Detector1wMemory";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Named like an action, as RestartMofe and PowerDownMofe are, but declared
                    /// exactly like the settings: a constant and a ToString, with nothing here that
                    /// performs anything.
                    /// </summary>
                    public static class PowerCyclePmtVoltage
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.PowerCyclePmtVoltage";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Last ETD entry. A new ETD key goes in a nested class whose AsString repeats
                    /// the full path, "...ETD." plus the class name, because nothing derives the
                    /// string from the class name and a mismatch would go unnoticed by the
                    /// compiler.
                    /// </summary>
                    public static class EtdOffsetTable
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.ETD.EtdOffsetTable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
                /// <summary>
                /// Group node for the CLD entries, built the same way as ETD. Its per-channel
                /// entries use three numbering schemes: the _Signal sets run one-based from 1 to 4,
                /// the MpfeEnableJustOutput keys run zero-based from 0 to 3, and the fit
                /// coefficient and MPFE_0 keys are lettered A to D.
                /// </summary>
                public static class CLD
                {
                    /// <summary>
                    /// A prefix of every CLD key. It is not a prefix of any ETD or MPPC key, so a
                    /// StartsWith test on it never mixes the groups.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Detectors.CLD";

                    public static string ToString()
                    {
                        return AsString;
                    }
                    public static class BiasV1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.BiasV1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Same leaf as ETD.Vop1 and MPPC.Vop1. Only the CLD segment sets this string
                    /// apart.
                    /// </summary>
                    public static class Vop1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Vop1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...CLD.GainDb" is a prefix of no other CLD key. The longer
                    /// "...CLD.DabeGainDb" is the one that prefixes many CLD keys.
                    /// </summary>
                    public static class GainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.GainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MaxGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MaxGainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// A single key, while the matching FreezerDabe leaf under CLD exists only per
                    /// signal.
                    /// </summary>
                    public static class Freezer
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Freezer";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...CLD.Offset" is a prefix of the four OffsetRaw_Signal keys and the four
                    /// OffsetCalibration_Signal keys. It is not a prefix of DabeOffsetRed and its
                    /// siblings, where Dabe comes first.
                    /// </summary>
                    public static class Offset
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabePreAmpOn
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabePreAmpOn";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// A worked case of prefix overlap: for key "...CLD.DabeGainDbRed",
                    /// key.StartsWith(DabeGainDb.AsString) is true. It is also true for the Green
                    /// and Blue keys and for both the DabeGainDb_Signal and
                    /// DabeGainDbCalibration_Signal sets. Only == or string.Equals singles this key
                    /// out.
                    /// </summary>
                    public static class DabeGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Red, Green and Blue come as three-key sets for DabeGainDb, DabeOffset and
                    /// the TrueColor gain deltas, against the four-key _Signal sets. Colour keys
                    /// and signal keys are separate strings, and nothing here maps a colour to a
                    /// signal number.
                    /// </summary>
                    public static class DabeGainDbRed
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbRed";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDbGreen
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbGreen";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDbBlue
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbBlue";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The leaf begins with Dabe, so "...CLD.Offset" is not a prefix of this string
                    /// even though it names an offset.
                    /// </summary>
                    public static class DabeOffsetRed
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeOffsetRed";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeOffsetGreen
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeOffsetGreen";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeOffsetBlue
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeOffsetBlue";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Spelled Mpfe, where the ETD pair is spelled Mofe. The letter is part of the
                    /// string.
                    /// </summary>
                    public static class RestartMpfe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.RestartMpfe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class PowerDownMpfe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.PowerDownMpfe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The fit coefficient keys form a 4 by 4 grid: a set prefix from A_ to D_
                    /// times a coefficient ACal, BCal, KCal or K2Cal. For example, set C with K2Cal
                    /// gives "...CLD.C_FitCoefK2Cal". The set letter comes before FitCoef and the
                    /// coefficient letter after it, so A_FitCoefBCal is set A with coefficient B.
                    /// </summary>
                    public static class A_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.A_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Set A with coefficient B. The two letters sit in different places in the
                    /// leaf and are easy to swap when writing the string by hand.
                    /// </summary>
                    public static class A_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.A_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class A_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.A_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// K2Cal closes each set, in place of ETD's KKCal.
                    /// </summary>
                    public static class A_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.A_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Set B repeats set A with only the leading letter changed, so each B key
                    /// differs from its A key in one character.
                    /// </summary>
                    public static class B_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.B_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class B_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.B_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class B_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.B_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class B_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.B_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Set C, following the same pattern as A and B.
                    /// </summary>
                    public static class C_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.C_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class C_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.C_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class C_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.C_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class C_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.C_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Set D, the last of the four lettered sets.
                    /// </summary>
                    public static class D_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.D_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class D_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.D_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class D_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.D_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class D_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.D_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// CLD's counterpart to ETD.StoreMppcEtdOneWireData. StoreEEPROMOnMpfe further
                    /// down is a separate key with its own string.
                    /// </summary>
                    public static class StoreCldOneWireData
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.StoreCldOneWireData";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The leaf repeats Cld, so the string contains "CLD.ResetCld", with the same
                    /// letters in two cases. String == is ordinal and case-sensitive, so a caller
                    /// who writes the key in another case will not match it.
                    /// </summary>
                    public static class ResetCldTimeOfOperationHMParameter
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.ResetCldTimeOfOperationHMParameter";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The same leaf as ETD.Detector1wMemory. The strings differ only in the group
                    /// segment.
                    /// </summary>
                    public static class Detector1wMemory
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Detector1wMemory";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class StoreEEPROMOnMpfe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.StoreEEPROMOnMpfe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The colour deltas run Red, Green, Blue, the same order as the DabeGainDb and
                    /// DabeOffset colour keys above.
                    /// </summary>
                    public static class TrueColorRedGainDelta
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.TrueColorRedGainDelta";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class TrueColorGreenGainDelta
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.TrueColorGreenGainDelta";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class TrueColorBlueGainDelta
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.TrueColorBlueGainDelta";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Start of the per-signal sets. Each set runs from Signal1 to Signal4, and the
                    /// signal number is the last character of the string:
                    /// "...CLD.AmpEnable_Signal3" ends in 3. The four keys of a set share the
                    /// prefix "...CLD.AmpEnable_Signal".
                    /// </summary>
                    public static class AmpEnable_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.AmpEnable_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class AmpEnable_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.AmpEnable_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class AmpEnable_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.AmpEnable_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class AmpEnable_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.AmpEnable_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Exists only in per-signal form. Its four keys differ from each other in the
                    /// final digit alone.
                    /// </summary>
                    public static class Filter_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Filter_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class Filter_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Filter_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class Filter_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Filter_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class Filter_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.Filter_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Per-signal form of the single ETD.FreezerDabe and MPPC.FreezerDabe keys.
                    /// CLD.Freezer stays a single key, and its string is a prefix of these four.
                    /// </summary>
                    public static class FreezerDabe_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FreezerDabe_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FreezerDabe_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FreezerDabe_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FreezerDabe_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FreezerDabe_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FreezerDabe_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FreezerDabe_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Per-signal form of ETD.OffsetRaw. Because "...CLD.Offset" prefixes all of
                    /// these, that single key must be matched exactly.
                    /// </summary>
                    public static class OffsetRaw_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetRaw_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class OffsetRaw_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetRaw_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class OffsetRaw_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetRaw_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class OffsetRaw_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetRaw_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Indexed 1 to 4 like OffsetRaw_Signal. Here "Calibration" sits between Offset
                    /// and _Signal.
                    /// </summary>
                    public static class OffsetCalibration_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetCalibration_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class OffsetCalibration_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetCalibration_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class OffsetCalibration_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetCalibration_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class OffsetCalibration_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.OffsetCalibration_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...CLD.DabePreAmpOn" above is a prefix of these four keys, so a StartsWith
                    /// test on it matches five CLD keys.
                    /// </summary>
                    public static class DabePreAmpOn_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabePreAmpOn_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabePreAmpOn_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabePreAmpOn_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabePreAmpOn_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabePreAmpOn_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabePreAmpOn_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabePreAmpOn_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Per-signal gains. These are separate from the DabeGainDbRed, Green and Blue
                    /// keys, and no string here relates a colour to a signal number.
                    /// </summary>
                    public static class DabeGainDb_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDb_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDb_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDb_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDb_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDb_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDb_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDb_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...CLD.DabeGainDb_Signal1" is not a prefix of this key, because
                    /// "Calibration" comes before "_Signal". Both keys share the shorter prefix
                    /// "...CLD.DabeGainDb".
                    /// </summary>
                    public static class DabeGainDbCalibration_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbCalibration_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDbCalibration_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbCalibration_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDbCalibration_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbCalibration_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeGainDbCalibration_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeGainDbCalibration_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Routed channel and routed index form parallel per-signal sets. For signal n
                    /// the keys are DabeRoutedChannel_Signaln and DabeRoutedIndex_Signaln; for
                    /// example, n = 2 gives "...CLD.DabeRoutedIndex_Signal2".
                    /// </summary>
                    public static class DabeRoutedChannel_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedChannel_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeRoutedChannel_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedChannel_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeRoutedChannel_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedChannel_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeRoutedChannel_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedChannel_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Same four-key shape as DabeRoutedChannel. The two sets share the prefix
                    /// "...CLD.DabeRouted" and nothing longer.
                    /// </summary>
                    public static class DabeRoutedIndex_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedIndex_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeRoutedIndex_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedIndex_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeRoutedIndex_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedIndex_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeRoutedIndex_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeRoutedIndex_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Distinct from AmpEnable_Signal1 and DabePreAmpOn_Signal1. "...CLD.DabeAmpOn"
                    /// is not a prefix of "...CLD.DabePreAmpOn", because Pre comes right after
                    /// Dabe.
                    /// </summary>
                    public static class DabeAmpOn_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeAmpOn_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeAmpOn_Signal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeAmpOn_Signal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeAmpOn_Signal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeAmpOn_Signal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class DabeAmpOn_Signal4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DabeAmpOn_Signal4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Readback keys exist for Signal1 only and are spelled ReadbackSignal1, with
                    /// no underscore before Signal, unlike the _Signal sets. The coefficient letter
                    /// follows FitCoef directly and Cal is absent, so these strings share no prefix
                    /// with the A_ to D_ FitCoef keys beyond "...CLD.".
                    /// </summary>
                    public static class FitCoefA_ReadbackSignal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FitCoefA_ReadbackSignal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FitCoefB_ReadbackSignal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FitCoefB_ReadbackSignal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FitCoefK_ReadbackSignal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FitCoefK_ReadbackSignal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// K2 here, matching the K2Cal spelling of the calibration grid rather than
                    /// ETD's KK.
                    /// </summary>
                    public static class FitCoefK2_ReadbackSignal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.FitCoefK2_ReadbackSignal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The MPFE_0_ keys come in three sets lettered A to D: LineOffsetCal,
                    /// TiaOffsetCal and Mux. For example, "...CLD.MPFE_0_MuxC" is the C key of the
                    /// Mux set. The 0 is part of every name, and the letter is always the last
                    /// character.
                    /// </summary>
                    public static class MPFE_0_LineOffsetCalA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_LineOffsetCalA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_LineOffsetCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_LineOffsetCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_LineOffsetCalC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_LineOffsetCalC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_LineOffsetCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_LineOffsetCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Lettered like LineOffsetCal, whereas MIFE.MirrorDetector's
                    /// PreOffsetForTiaGain keys are numbered 1 and 2.
                    /// </summary>
                    public static class MPFE_0_TiaOffsetCalA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_TiaOffsetCalA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_TiaOffsetCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_TiaOffsetCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_TiaOffsetCalC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_TiaOffsetCalC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_TiaOffsetCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_TiaOffsetCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The Mux set is the third lettered set under the MPFE_0_ prefix. Its keys
                    /// share "...CLD.MPFE_0_Mux" and end in A to D.
                    /// </summary>
                    public static class MPFE_0_MuxA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_MuxA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_MuxB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_MuxB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_MuxC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_MuxC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MPFE_0_MuxD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_0_MuxD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Numbered 0 to 3, while the _Signal sets run 1 to 4. A loop index used to
                    /// build one kind of key therefore cannot be reused unchanged for the other: i
                    /// = 0 gives MpfeEnableJustOutput0, but the Signal sets start at Signal1.
                    /// </summary>
                    public static class MpfeEnableJustOutput0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MpfeEnableJustOutput0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MpfeEnableJustOutput1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MpfeEnableJustOutput1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MpfeEnableJustOutput2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MpfeEnableJustOutput2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MpfeEnableJustOutput3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MpfeEnableJustOutput3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// A single key beside the four per-output keys. It does not start with their
                    /// shared prefix "...CLD.MpfeEnableJustOutput", so a prefix test for those four
                    /// leaves this one out.
                    /// </summary>
                    public static class MpfeEnableAllOutputs
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MpfeEnableAllOutputs";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Another single key that covers all signals, rather than a _Signal set of
                    /// four.
                    /// </summary>
                    public static class DisconnectAllSignalsFromMpfeToDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.DisconnectAllSignalsFromMpfeToDabe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Present here in Signal1 form only. Its name combines the MPFE_ prefix with
                    /// the _Signal1 suffix used by the per-signal sets.
                    /// </summary>
                    public static class MPFE_OffsetCmp_Signal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.MPFE_OffsetCmp_Signal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Last CLD entry. It shares its leaf with the ETD key, and the string differs
                    /// only in "...CLD." against "...ETD.".
                    /// </summary>
                    public static class ResetAutoGainOffsetCalibrationParams
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.CLD.ResetAutoGainOffsetCalibrationParams";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
                public static partial class MPPC
                {
                    /// <summary>
                    /// MPPC is declared partial. Its node key is a prefix of every MPPC key, and
                    /// the gain leaves repeat Mppc, so the strings read "...MPPC.MppcGainDb" with
                    /// the group name twice.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Detectors.MPPC";

                    /// <summary>
                    /// Called as Detectors.MPPC.ToString() and returns the node key, not any child
                    /// key.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                    /// <summary>
                    /// Spelled BiasV with no digit, where ETD and CLD use BiasV1. Code that reuses
                    /// one leaf name across groups would produce "...MPPC.BiasV1", which no class
                    /// here declares.
                    /// </summary>
                    public static class BiasV
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.BiasV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// One of three Vop1 classes. This one differs from the others only in its MPPC
                    /// segment.
                    /// </summary>
                    public static class Vop1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.Vop1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...MPPC.MppcGain" is a prefix of "...MPPC.MppcGainDb", so the two need an
                    /// exact comparison. MppcMaxGainDb continues with Max after Mppc and so is
                    /// matched by neither as a prefix.
                    /// </summary>
                    public static class MppcGain
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MppcGain";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MppcGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MppcGainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class MppcMaxGainDb
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MppcMaxGainDb";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Carries a trailing 1 like BiasV1 and Vop1 elsewhere, but here the number is
                    /// on OffsetCmp. There is no plain OffsetCmp key in MPPC.
                    /// </summary>
                    public static class OffsetCmp1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.OffsetCmp1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...MPPC.Freezer" is a prefix of "...MPPC.FreezerDabe" below, the same
                    /// overlap as under ETD.
                    /// </summary>
                    public static class Freezer
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.Freezer";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class FreezerDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.FreezerDabe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// "...MPPC.Offset" is a prefix of "...MPPC.OffsetCmp1", so only a whole-string
                    /// comparison separates the two.
                    /// </summary>
                    public static class Offset
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static partial class DabePreAmpOn
                    {
                        /// <summary>
                        /// The enclosing class is partial and declares only this constant here, so
                        /// the value is read as MPPC.DabePreAmpOn.AsString. It follows the same
                        /// full-path rule as every other key.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreAmpOn";
                    }
                }
            }
        }
    }
}
