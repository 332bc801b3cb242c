/*
 * Supplies fixed text keys for MPPC and SSFE detector entries through nested static classes, so
 * callers name a key by its class path instead of typing the string. For example,
 * Instrument.Alignments.Detectors.SSFE.Gain3.AsString holds
 * "Instrument.Alignments.Detectors.SSFE.Gain3", and SSFE.Gain3.ToString() returns that same
 * constant. The classes hold no mutable fields and share no state, so no setup or call order is
 * needed. Each AsString declared here is a const. Each class name and its literal are written
 * separately, so they stay in step only by hand.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Detectors
            {
                public static partial class MPPC
                {
                    public static partial class DabePreAmpOn
                    {
                        /// <summary>
                        /// Returns DabePreAmpOn's AsString, so DabePreAmpOn.ToString() and
                        /// DabePreAmpOn.AsString give the same text. The method is static and sits
                        /// in a static class, so it can only be reached as DabePreAmpOn.ToString().
                        /// It is never reached through a virtual call on an object, because no
                        /// instance of the class can exist.
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Holds the DabeGainDb key. Its text is a prefix of the DabeGainDbCalibration
                    /// key further down, so
                    /// "Instrument.Alignments.Detectors.MPPC.DabeGainDbCalibration".StartsWith(DabeGainDb.AsString)
                    /// is true. A lookup that matches by prefix rather than by whole string would
                    /// therefore pick up both entries.
                    /// </summary>
                    public static class DabeGainDb
                    {
                        /// <summary>
                        /// Every key is "Instrument.Alignments.Detectors." followed by the group
                        /// name and the class name, so the text mirrors the nesting path without
                        /// the CydaNex namespace. Renaming the class leaves this text unchanged,
                        /// while changing the text changes the key that every caller refers to.
                        /// Because AsString is const, the compiler copies its value into each
                        /// assembly that uses it, so a changed value reaches another assembly only
                        /// after that assembly is rebuilt.
                        /// </summary>
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeGainDb";

                        /// <summary>
                        /// Returns the const directly, so each call yields the same interned
                        /// literal, never null, with no allocation. The call is not a constant
                        /// expression, so a switch case label or an attribute argument has to use
                        /// DabeGainDb.AsString instead of DabeGainDb.ToString().
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for RestartMpfe. The RestartMpfeDabe key further down is this text with
                    /// "Dabe" appended, so only a whole-string comparison tells the two apart.
                    /// </summary>
                    public static class RestartMpfe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.RestartMpfe";

                        public static string ToString()
                        {
                            // nameof(RestartMpfe) would yield just "RestartMpfe", not the dotted
                            // key. This method or AsString is the way to get the full text.
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Named like an action, yet the class carries only key text, like the
                    /// value-like entries around it. Nothing in these classes runs an operation or
                    /// marks which kind of entry a key names.
                    /// </summary>
                    public static class PowerDownMpfe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.PowerDownMpfe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for MpfeSetAllMux. The literal is typed out in full rather than built
                    /// from a group key. A typo in it would still compile and would show only when
                    /// the key fails to match.
                    /// </summary>
                    public static class MpfeSetAllMux
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeSetAllMux";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// First of four single-channel keys, numbered 0 to 3. The digit exists only in
                    /// the class name and literal, so a channel held in an int cannot select a
                    /// class at run time; the caller must map it. For example,
                    /// "Instrument.Alignments.Detectors.MPPC.MpfeEnableJustChannel" + 2 gives the
                    /// same text as MpfeEnableJustChannel2.AsString.
                    /// </summary>
                    public static class MpfeEnableJustChannel0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeEnableJustChannel0";

                        /// <summary>
                        /// The class has exactly this method and one constant, with no overload
                        /// that takes a channel number. Picking among channels 0 to 3 is therefore
                        /// left to the caller.
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeEnableJustChannel1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeEnableJustChannel1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeEnableJustChannel2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeEnableJustChannel2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeEnableJustChannel3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeEnableJustChannel3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The all-channel key is its own literal, not derived from the numbered keys.
                    /// It shares the stem "MpfeEnable" with them, but appending a digit to
                    /// "Instrument.Alignments.Detectors.MPPC.MpfeEnableAllChannels" yields none of
                    /// their texts.
                    /// </summary>
                    public static class MpfeEnableAllChannels
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeEnableAllChannels";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Four ground keys, MpfeGroundChannel0 to MpfeGroundChannel3, match the enable
                    /// keys digit for digit. Adding a channel 4 means a new class whose name and
                    /// literal both end in 4. If a copied block gets a new name but keeps the old
                    /// literal, it silently returns channel 3's text.
                    /// </summary>
                    public static class MpfeGroundChannel0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeGroundChannel0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeGroundChannel1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeGroundChannel1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeGroundChannel2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeGroundChannel2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeGroundChannel3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeGroundChannel3";

                        public static string ToString()
                        {
                            // Returns the literal unchanged. Strings are immutable, so a caller
                            // cannot alter the key through the returned reference.
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for LineOffset. It is a prefix of each LineOffsetCal key:
                    /// "Instrument.Alignments.Detectors.MPPC.LineOffset" followed by "Cal2" gives
                    /// the LineOffsetCal2 text. Matching these keys must therefore compare whole
                    /// strings.
                    /// </summary>
                    public static class LineOffset
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.LineOffset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Written with "Tia" in mixed case, while the SSFE gain keys use "TIAGain".
                    /// Default string equality in .NET is ordinal and case-sensitive, so each
                    /// spelling must be copied exactly as written.
                    /// </summary>
                    public static class TiaOffset
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TiaOffset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// TiaOffsetCal0 to TiaOffsetCal3 reuse the digits 0 to 3 of the channel keys
                    /// above. Nothing in these classes ties TiaOffsetCal2 to
                    /// MpfeEnableJustChannel2, so any pairing by digit is made by callers.
                    /// </summary>
                    public static class TiaOffsetCal0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TiaOffsetCal0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TiaOffsetCal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TiaOffsetCal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TiaOffsetCal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TiaOffsetCal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TiaOffsetCal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TiaOffsetCal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// LineOffsetCal0 to LineOffsetCal3 follow the trailing-digit pattern.
                    /// "Instrument.Alignments.Detectors.MPPC.LineOffsetCal" + 3 equals
                    /// LineOffsetCal3.AsString, but 4 produces text that matches none of these four
                    /// constants.
                    /// </summary>
                    public static class LineOffsetCal0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.LineOffsetCal0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LineOffsetCal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.LineOffsetCal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LineOffsetCal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.LineOffsetCal2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LineOffsetCal3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.LineOffsetCal3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// StoreMpfeCalibration ends in singular "Calibration", while
                    /// StoreMpfeDabeCalibrations ends in a plural "s". Under ordinal comparison
                    /// these are different strings, so each must be typed exactly.
                    /// </summary>
                    public static class StoreMpfeCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.StoreMpfeCalibration";

                        /// <summary>
                        /// Takes no arguments and has nothing to fail on. It simply yields
                        /// StoreMpfeCalibration.AsString.
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class StoreMpfeDabeCalibrations
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.StoreMpfeDabeCalibrations";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for RestartMpfeDabe. "Dabe" follows "Mpfe" in this and the other
                    /// MpfeDabe names. Word order is part of the text, so "RestartDabeMpfe" would
                    /// be a different key that matches nothing declared here.
                    /// </summary>
                    public static class RestartMpfeDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.RestartMpfeDabe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The MpfeDabe enable group has four single-channel keys, two pair keys and
                    /// one all-channel key. Each is its own literal, and none is computed from
                    /// another.
                    /// </summary>
                    public static class MpfeDabeEnableJustChannel0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeDabeEnableJustChannel1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeDabeEnableJustChannel2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MpfeDabeEnableJustChannel3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The pair key writes a lower-case "and" between the digits. The channel 0
                    /// key, "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel0", is a
                    /// prefix of this one, so a prefix match would not separate them.
                    /// </summary>
                    public static class MpfeDabeEnableJustChannel0and1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel0and1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The pair for channels 2 and 3 uses the same lower-case spelling.
                    /// "MpfeDabeEnableJustChannel2And3", with an upper-case A, would not equal this
                    /// key.
                    /// </summary>
                    public static class MpfeDabeEnableJustChannel2and3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableJustChannel2and3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Differs from MpfeEnableAllChannels only by the inserted "Dabe". The two are
                    /// separate keys, and a caller must pick the class with the intended name.
                    /// </summary>
                    public static class MpfeDabeEnableAllChannels
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MpfeDabeEnableAllChannels";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The class declares only this constant and ToString(). It has no member that
                    /// acts on the signals its name mentions.
                    /// </summary>
                    public static class DisconnectAllSignalsFromMpfeToDabe
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DisconnectAllSignalsFromMpfeToDabe";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// DabeOffsetCalA to DabeOffsetCalD end in letters, not digits, so the digit
                    /// pattern above cannot produce them. (char)('A' + 2) is 'C', and appending it
                    /// to "Instrument.Alignments.Detectors.MPPC.DabeOffsetCal" gives the
                    /// DabeOffsetCalC text.
                    /// </summary>
                    public static class DabeOffsetCalA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetCalA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetCalC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetCalC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Diff" sits between "Offset" and "Cal" here, whereas DabeOffsetZeroDiff puts
                    /// "Diff" last. Word order is part of the text, so the two patterns cannot be
                    /// built from one template.
                    /// </summary>
                    public static class DabeOffsetDiffCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetDiffCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetDiffCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetDiffCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Preamp" has a lower-case "a" here, while DabePreAmpOn and DabeDiffPreAmpOn
                    /// use "PreAmp". Keys are compared as exact text, so each spelling must be kept
                    /// as written.
                    /// </summary>
                    public static class DabePreampOffsetCalA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetCalA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetCalC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Combines both the "Preamp" and "DiffCal" spellings. The nearby
                    /// DabeOffsetDiffCalB key differs from it only by lacking "Preamp", so a
                    /// mistyped class reference lands on a valid but different key.
                    /// </summary>
                    public static class DabePreampOffsetDiffCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetDiffCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetDiffCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetDiffCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The "1" inside Detector1wMemory is part of the name. It is not a trailing
                    /// index like the channel digits elsewhere.
                    /// </summary>
                    public static class Detector1wMemory
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.Detector1wMemory";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// OffsetRaw and OffsetCalibration both begin with "Offset" after the group
                    /// segment. A prefix test on "Instrument.Alignments.Detectors.MPPC.Offset"
                    /// would gather both of them.
                    /// </summary>
                    public static class OffsetRaw
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.OffsetRaw";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AmpEnable has no "Dabe" prefix and ends in "Enable", while DabeAmpOn ends in
                    /// "On". They are distinct keys, and neither can be derived from the other.
                    /// </summary>
                    public static class AmpEnable
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.AmpEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Spells out "Calibration", where many keys here end in the short "Cal". The
                    /// suffix is part of the text, so
                    /// "Instrument.Alignments.Detectors.MPPC.DabeGainDbCal" would not match this
                    /// key.
                    /// </summary>
                    public static class DabeGainDbCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeGainDbCalibration";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class OffsetCalibration
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.OffsetCalibration";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeAmpOn
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeAmpOn";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// DabeRoutedIndex and DabeRoutedChannel share the stem "DabeRouted" and differ
                    /// in the last word. Neither full text is a prefix of the other, so even a
                    /// prefix match on either key picks out only that one.
                    /// </summary>
                    public static class DabeRoutedIndex
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeRoutedIndex";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeRoutedChannel
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeRoutedChannel";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Inside MPPC, the simple name Filter binds to this nested class and hides any
                    /// outer type with the same name. Code outside reaches it as MPPC.Filter.
                    /// </summary>
                    public static class Filter
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.Filter";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// First of the fit keys: the T1A block has coefficients A, B, K and K2, each
                    /// followed by "Cal". The T1B, T2A and T2B blocks below repeat these four
                    /// suffixes, so sixteen such classes are declared.
                    /// </summary>
                    public static class T1A_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1A_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T1A_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1A_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T1A_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1A_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Instrument.Alignments.Detectors.MPPC.T1A_FitCoefKCal" is not a prefix of
                    /// this key, because the character after "K" is "C" in one and "2" in the
                    /// other. The K and K2 keys therefore never collide under a prefix test.
                    /// </summary>
                    public static class T1A_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1A_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Each T1B key differs from its T1A partner in one character, for example
                    /// "T1A_FitCoefACal" versus "T1B_FitCoefACal". A copy that renames the class
                    /// but not the letter in the literal would hand out the T1A key.
                    /// </summary>
                    public static class T1B_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1B_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T1B_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1B_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T1B_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1B_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T1B_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1B_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// StoreT1OneWireData and ReadT1OneWireMemory share "T1OneWire" but end
                    /// differently, so they are two unrelated literals.
                    /// </summary>
                    public static class StoreT1OneWireData
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.StoreT1OneWireData";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "HM" stays upper case in both the class name and the key text. It must be
                    /// reproduced exactly for an ordinal match.
                    /// </summary>
                    public static class ResetT1TimeOfOperationHMParameter
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.ResetT1TimeOfOperationHMParameter";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The text reads "TemperatureOfT1", not "TemperatureT1". It is therefore not a
                    /// prefix of the TemperatureT1A or TemperatureT1B keys, and a prefix match will
                    /// not mix them up.
                    /// </summary>
                    public static class MeasureTemperatureOfT1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MeasureTemperatureOfT1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// TemperatureT1A and TemperatureT1B share
                    /// "Instrument.Alignments.Detectors.MPPC.TemperatureT1" and differ only in the
                    /// final letter.
                    /// </summary>
                    public static class TemperatureT1A
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TemperatureT1A";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TemperatureT1B
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TemperatureT1B";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// An underscore follows "T1" here and in T1_InstallDate, while TemperatureT1A
                    /// has none. The underscore is part of the key.
                    /// </summary>
                    public static class T1_DNumber
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1_DNumber";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Holds only the key text. The class stores no date value of its own.
                    /// </summary>
                    public static class T1_InstallDate
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T1_InstallDate";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// StoreT1FactoryData and StoreT1OneWireData both begin with "StoreT1" and are
                    /// separate keys.
                    /// </summary>
                    public static class StoreT1FactoryData
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.StoreT1FactoryData";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Key for ReadT1OneWireMemory. It is distinct from the Detector1wMemory key
                    /// above, and the two texts share no prefix beyond the group path.
                    /// </summary>
                    public static class ReadT1OneWireMemory
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.ReadT1OneWireMemory";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The T2 block repeats the T1 block member for member, with "2" in place of
                    /// "1". A class named T2A_FitCoefACal whose literal still said
                    /// "T1A_FitCoefACal" would compile and silently return the T1 key, so name and
                    /// literal must be edited together.
                    /// </summary>
                    public static class T2A_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2A_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T2A_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2A_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T2A_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2A_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T2A_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2A_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// T2B keys follow the T2A ones in the same A, B, K, K2 order and differ from
                    /// them only in the letter after "T2".
                    /// </summary>
                    public static class T2B_FitCoefACal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2B_FitCoefACal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T2B_FitCoefBCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2B_FitCoefBCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T2B_FitCoefKCal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2B_FitCoefKCal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Last of the sixteen fit keys. As with T1,
                    /// "Instrument.Alignments.Detectors.MPPC.T2B_FitCoefKCal" is not a prefix of
                    /// this key.
                    /// </summary>
                    public static class T2B_FitCoefK2Cal
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2B_FitCoefK2Cal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Mirrors StoreT1OneWireData, with "T2" in place of "T1" in both name and
                    /// text.
                    /// </summary>
                    public static class StoreT2OneWireData
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.StoreT2OneWireData";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Same spelling pattern as the T1 reset key, including the upper-case "HM".
                    /// Only the digit after "T" differs.
                    /// </summary>
                    public static class ResetT2TimeOfOperationHMParameter
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.ResetT2TimeOfOperationHMParameter";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "TemperatureOfT2" is not a prefix of the TemperatureT2A or TemperatureT2B
                    /// keys, for the same reason as in the T1 case.
                    /// </summary>
                    public static class MeasureTemperatureOfT2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.MeasureTemperatureOfT2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TemperatureT2A
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TemperatureT2A";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TemperatureT2B
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.TemperatureT2B";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Same underscore placement as T1_DNumber. Only the digit differs.
                    /// </summary>
                    public static class T2_DNumber
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2_DNumber";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class T2_InstallDate
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.T2_InstallDate";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Mirrors StoreT1FactoryData, with "T2" in place of "T1".
                    /// </summary>
                    public static class StoreT2FactoryData
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.StoreT2FactoryData";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Mirrors ReadT1OneWireMemory and closes the T2 group.
                    /// </summary>
                    public static class ReadT2OneWireMemory
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.ReadT2OneWireMemory";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The same leaf name exists under SSFE, so code inside Detectors must write
                    /// MPPC.DabeOffsetZero or SSFE.DabeOffsetZero. The two keys differ only in the
                    /// group segment.
                    /// </summary>
                    public static class DabeOffsetZero
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetZero";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The DabeOffsetZero key is a prefix of this one, since "Diff" is appended
                    /// after "Zero". Only a whole-string comparison separates the two.
                    /// </summary>
                    public static class DabeOffsetZeroDiff
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeOffsetZeroDiff";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Uses the "Preamp" spelling, which is also a prefix of the
                    /// DabePreampOffsetZeroDiff key that follows.
                    /// </summary>
                    public static class DabePreampOffsetZero
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetZero";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetZeroDiff
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabePreampOffsetZeroDiff";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Diff" comes before "PreAmp" here, and "PreAmp" keeps the capital "A" of
                    /// DabePreAmpOn, unlike the "Preamp" offset keys. The text must be copied with
                    /// that exact casing.
                    /// </summary>
                    public static class DabeDiffPreAmpOn
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.MPPC.DabeDiffPreAmpOn";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static partial class SSFE
                {
                    /// <summary>
                    /// The SSFE group key is a prefix of each member key: SSFE.AsString + ".Gain0"
                    /// equals SSFE.Gain0.AsString. Member literals are written out in full, so
                    /// editing this value does not move them.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Detectors.SSFE";

                    /// <summary>
                    /// SSFE.ToString() returns the group key itself. Each nested class has its own
                    /// ToString(), so SSFE.Gain0.ToString() yields the member key, not the group
                    /// key.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// The plural "Boards" in CalibrationBoardsCount versus the singular "Board" in
                    /// CalibrationBoardIndex is part of each key and must be kept exact.
                    /// </summary>
                    public static class CalibrationBoardsCount
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.CalibrationBoardsCount";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CalibrationBoardIndex
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.CalibrationBoardIndex";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The text contains "CalibrationBoard", but not right after "SSFE.". A prefix
                    /// test on "Instrument.Alignments.Detectors.SSFE.CalibrationBoard" finds
                    /// CalibrationBoardsCount and CalibrationBoardIndex but not this key.
                    /// </summary>
                    public static class AvailableSolidStateDetectorsOnCalibrationBoard
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.AvailableSolidStateDetectorsOnCalibrationBoard";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Same leaf name as MPPC.DabeOffsetZero. The keys differ only in "SSFE" versus
                    /// "MPPC", so a dictionary can hold both without clashing.
                    /// </summary>
                    public static class DabeOffsetZero
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetZero";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetZero
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetZero";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetZeroDiff
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetZeroDiff";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetZeroDiff
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetZeroDiff";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The SSFE letter keys A to D use the same letter pattern as MPPC. Appending
                    /// 'B' to "Instrument.Alignments.Detectors.SSFE.DabeOffsetCal" gives the
                    /// DabeOffsetCalB text.
                    /// </summary>
                    public static class DabeOffsetCalA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetCalA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetCalC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetCalC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalA
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetCalA";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalC
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetCalC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// As under MPPC, "Diff" sits before "Cal" here and the suffix is a letter.
                    /// These texts differ from their MPPC twins only in the group segment.
                    /// </summary>
                    public static class DabeOffsetDiffCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetDiffCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabeOffsetDiffCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeOffsetDiffCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetDiffCalB
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetDiffCalB";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DabePreampOffsetDiffCalD
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreampOffsetDiffCalD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// First of twelve offset keys, Offset0 to Offset11.
                    /// "Instrument.Alignments.Detectors.SSFE.Offset" + i equals Offset{i}.AsString
                    /// for i from 0 to 11.
                    /// </summary>
                    public static class Offset0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Instrument.Alignments.Detectors.SSFE.Offset1" is a prefix of the Offset10
                    /// and Offset11 keys. A prefix match on Offset1 would gather three entries.
                    /// </summary>
                    public static class Offset1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The index is written without zero padding. Building "Offset04" from an int
                    /// would match none of these keys, while plain concatenation of 4 gives the
                    /// Offset4 text.
                    /// </summary>
                    public static class Offset4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset5
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset5";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset6
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset6";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset7
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset7";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset8
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset8";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset9
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset9";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Under ordinal sorting, "Offset10" and "Offset11" fall between "Offset1" and
                    /// "Offset2", because the comparison goes character by character. A sorted key
                    /// list does not follow numeric order.
                    /// </summary>
                    public static class Offset10
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset10";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset11
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset11";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Twelve gain keys, Gain0 to Gain11, use the same unpadded trailing index as
                    /// the offset keys.
                    /// </summary>
                    public static class Gain0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The Gain1 text is a prefix of the Gain10 and Gain11 texts, so matching must
                    /// compare whole strings.
                    /// </summary>
                    public static class Gain1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain5
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain5";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain6
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain6";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain7
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain7";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain8
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain8";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain9
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain9";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Two-digit index. An ordinal sort places the Gain10 key before the Gain2 key.
                    /// </summary>
                    public static class Gain10
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain10";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain11
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.Gain11";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Instrument.Alignments.Detectors.SSFE.Gain0" is not a prefix of this key,
                    /// but both keys end in "Gain0". An EndsWith("Gain0") test would match both.
                    /// </summary>
                    public static class TIAGain0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain3
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain4
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain5
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain5";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain6
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain6";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain7
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain7";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain8
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain8";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain9
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain9";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TIAGain10
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain10";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Last of twelve TIAGain keys. Concatenating 11 gives
                    /// "Instrument.Alignments.Detectors.SSFE.TIAGain11" directly, with no padding.
                    /// </summary>
                    public static class TIAGain11
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.TIAGain11";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// OffsetZeroCal0 to OffsetZeroCal2 form a three-key set, apart from the twelve
                    /// Offset keys. "Instrument.Alignments.Detectors.SSFE.Offset" is also a prefix
                    /// of these texts.
                    /// </summary>
                    public static class OffsetZeroCal0
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal0";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class OffsetZeroCal1
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal1";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal" + 2 gives this key.
                    /// Under the same pattern, 3 produces text that matches none of the constants
                    /// declared here.
                    /// </summary>
                    public static class OffsetZeroCal2
                    {
                        public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal2";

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
