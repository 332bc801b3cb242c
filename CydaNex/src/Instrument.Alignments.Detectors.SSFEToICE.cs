/*
 * Gives every alignment and detector item under Detectors a fixed dotted text path, with one
 * nested static class per item and no state or instances. Each innermost class, and TLD, PMT and
 * ICE as well, pairs a const AsString holding the path with a static ToString that returns that
 * same constant. Callers can use the constant where C# needs a compile-time value, or call the
 * method where any expression will do. TLD, PMT and ICE carry their own path plus children whose
 * paths add one segment to it. Nothing is computed at run time, no state is shared and no order of
 * calls matters.
 */
namespace CydaNex
{

public static partial class Instrument
{

public static partial class Alignments
{

public static partial class Detectors
{

public static partial class SSFE
{

/// <summary>
/// Each path repeats the class nesting below the namespace, without the CydaNex prefix, and
/// ends with the class name. The text is not derived from the name, so renaming or moving a class
/// leaves its path unchanged unless the literal is edited as well.
/// </summary>
public static class OffsetZeroCal3
{
/// <summary>
/// Because AsString is const, its text is copied into each assembly that reads it at compile time,
/// so changing the literal means rebuilding those callers. The constant can also serve as a switch
/// case label or an attribute argument, which the result of ToString cannot.
/// </summary>
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal3";
/// <summary>
/// Declaring a static ToString with the same signature hides the inherited object.ToString instead
/// of overriding it. The class is static and has no instances, so this method runs only when called
/// through the type name, and then returns the path. typeof(OffsetZeroCal3).ToString() returns the
/// type's own name, "CydaNex.Instrument+Alignments+Detectors+SSFE+OffsetZeroCal3", not this
/// path.
/// </summary>
public static string ToString() { return AsString; }
}

/// <summary>
/// OffsetZeroCal3 to OffsetZeroCal11 form one series of nine classes that differ only in the
/// trailing number, in both the class name and the literal. Adding one means copying a block and
/// editing the digit in both places.
/// </summary>
public static class OffsetZeroCal4
{
/// <summary>
/// The literal ends in 4, matching the class name, but the compiler does not check that match. A
/// copied block left unedited would compile and return its neighbour's path.
/// </summary>
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal4";
/// <summary>
/// Unqualified, AsString binds to this class's own constant, because member lookup searches the
/// innermost class first. Each copied ToString therefore returns its own path without naming its
/// class.
/// </summary>
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal5
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal5";
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal6
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal6";
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal7
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal7";
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal8
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal8";
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal9
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal9";
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal10
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal10";
public static string ToString() { return AsString; }
}

public static class OffsetZeroCal11
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroCal11";
public static string ToString() { return AsString; }
}

/// <summary>
/// OffsetZeroTiaCal0 to OffsetZeroTiaCal11 are twelve classes numbered from 0, while the
/// OffsetZeroCal series above starts at 3. The two series share no code or value and differ only by
/// the Tia segment in name and literal.
/// </summary>
public static class OffsetZeroTiaCal0
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal0";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal1";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal2";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal3";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal4";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal5
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal5";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal6
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal6";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal7
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal7";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal8
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal8";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal9
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal9";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal10
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal10";
public static string ToString() { return AsString; }
}

public static class OffsetZeroTiaCal11
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetZeroTiaCal11";
public static string ToString() { return AsString; }
}

/// <summary>
/// The three SsfeDfcb DetectorName classes, X1 to X3, use the same suffixes as the three
/// ReadSsfeDetector1wMemory classes below. Nothing in the code links a class of one triple to its
/// partner in the other beyond the text of the names.
/// </summary>
public static class SsfeDfcbX1DetectorName
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDfcbX1DetectorName";
public static string ToString() { return AsString; }
}

public static class SsfeDfcbX2DetectorName
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDfcbX2DetectorName";
public static string ToString() { return AsString; }
}

public static class SsfeDfcbX3DetectorName
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDfcbX3DetectorName";
public static string ToString() { return AsString; }
}

public static class ReadSsfeDetector1wMemoryX1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.ReadSsfeDetector1wMemoryX1";
public static string ToString() { return AsString; }
}

public static class ReadSsfeDetector1wMemoryX2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.ReadSsfeDetector1wMemoryX2";
public static string ToString() { return AsString; }
}

public static class ReadSsfeDetector1wMemoryX3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.ReadSsfeDetector1wMemoryX3";
public static string ToString() { return AsString; }
}

public static class Detector1wMemory
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Detector1wMemory";
public static string ToString() { return AsString; }
}

/// <summary>
/// SsfeDetector1wDNumber, SsfeDetector1wInstallDate and the StringData and VersionData classes
/// further down share the SsfeDetector1w text. A StartsWith test on
/// "Instrument.Alignments.Detectors.SSFE.SsfeDetector1w" matches all four of them but misses the
/// Read classes and Detector1wMemory, whose last segments begin differently.
/// </summary>
public static class SsfeDetector1wDNumber
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDetector1wDNumber";
public static string ToString() { return AsString; }
}

public static class SsfeDetector1wInstallDate
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDetector1wInstallDate";
public static string ToString() { return AsString; }
}

/// <summary>
/// Despite the paired names, PrepareToStoreSsfeFactoryData and StoreSsfeFactoryData hold only text.
/// They enforce no order of calls, and nothing here ties a PrepareToStore path to its Store
/// counterpart.
/// </summary>
public static class PrepareToStoreSsfeFactoryData
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.PrepareToStoreSsfeFactoryData";
public static string ToString() { return AsString; }
}

public static class StoreSsfeFactoryData
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.StoreSsfeFactoryData";
public static string ToString() { return AsString; }
}

/// <summary>
/// The name reads as a question, but the class holds no logic. AsString is a plain path like the
/// others and tests no condition.
/// </summary>
public static class IsExactlyOneDetectorConnectedToSsfeDfcb
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.IsExactlyOneDetectorConnectedToSsfeDfcb";
public static string ToString() { return AsString; }
}

public static class SsfeDetector1wStringData
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDetector1wStringData";
public static string ToString() { return AsString; }
}

public static class SsfeDetector1wVersionData
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDetector1wVersionData";
public static string ToString() { return AsString; }
}

/// <summary>
/// PrepareToStoreSsfeVersion, PrepareToStoreSsfeName and PrepareToStoreSsfeFactoryData share the
/// PrepareToStoreSsfe text but are not declared together. The order of declaration in this class
/// affects no value.
/// </summary>
public static class PrepareToStoreSsfeVersion
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.PrepareToStoreSsfeVersion";
public static string ToString() { return AsString; }
}

public static class PrepareToStoreSsfeName
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.PrepareToStoreSsfeName";
public static string ToString() { return AsString; }
}

/// <summary>
/// StoreSsfeCalibrations and StoreSsfeDabeCalibrations differ only by the Dabe segment inside the
/// last name. As a result, neither path is a prefix or substring of the other, and only the shared
/// text up to "StoreSsfe" matches.
/// </summary>
public static class StoreSsfeCalibrations
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.StoreSsfeCalibrations";
public static string ToString() { return AsString; }
}

public static class StoreSsfeDabeCalibrations
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.StoreSsfeDabeCalibrations";
public static string ToString() { return AsString; }
}

public static class DisconnectAllSignalsFromSsfeToDabe
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DisconnectAllSignalsFromSsfeToDabe";
public static string ToString() { return AsString; }
}

/// <summary>
/// Here the shorter path is a prefix of the longer one:
/// "Instrument.Alignments.Detectors.SSFE.RestartSsfe" is how
/// "Instrument.Alignments.Detectors.SSFE.RestartSsfeDabe" begins. A StartsWith test instead of an
/// equality test would match both.
/// </summary>
public static class RestartSsfe
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.RestartSsfe";
public static string ToString() { return AsString; }
}

public static class RestartSsfeDabe
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.RestartSsfeDabe";
public static string ToString() { return AsString; }
}

/// <summary>
/// The SsfeDabeEnable group has seven classes: one for each channel 0 to 3, the pairs 0and1 and
/// 2and3, and All. The pair and All paths are separate literals, not built from the single-channel
/// ones.
/// </summary>
public static class SsfeDabeEnableJustChannel0
{
/// <summary>
/// This path is a prefix of the 0and1 path below: "...SsfeDabeEnableJustChannel0" begins
/// "...SsfeDabeEnableJustChannel0and1". Only a whole-string comparison tells them apart, and the
/// same holds for channel 2 and 2and3.
/// </summary>
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableJustChannel0";
public static string ToString() { return AsString; }
}

public static class SsfeDabeEnableJustChannel1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableJustChannel1";
public static string ToString() { return AsString; }
}

public static class SsfeDabeEnableJustChannel2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableJustChannel2";
public static string ToString() { return AsString; }
}

public static class SsfeDabeEnableJustChannel3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableJustChannel3";
public static string ToString() { return AsString; }
}

/// <summary>
/// The lowercase "and" is written identically in the class name and in the literal, so any
/// case-sensitive comparison must use it exactly as written.
/// </summary>
public static class SsfeDabeEnableJustChannel0and1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableJustChannel0and1";
public static string ToString() { return AsString; }
}

public static class SsfeDabeEnableJustChannel2and3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableJustChannel2and3";
public static string ToString() { return AsString; }
}

public static class SsfeDabeEnableAllChannels
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeDabeEnableAllChannels";
public static string ToString() { return AsString; }
}

/// <summary>
/// SsfeEnableJustChannel runs from 0 to 11, twelve classes, against four single channels in the
/// Dabe group above. Only the Dabe segment in the last name separates the paths of the two groups.
/// </summary>
public static class SsfeEnableJustChannel0
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel0";
public static string ToString() { return AsString; }
}

/// <summary>
/// This path is a prefix of the paths for channels 10 and 11: "...SsfeEnableJustChannel1" begins
/// both "...SsfeEnableJustChannel10" and "...SsfeEnableJustChannel11". Only an exact comparison
/// distinguishes these three.
/// </summary>
public static class SsfeEnableJustChannel1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel1";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel2";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel3";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel4";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel5
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel5";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel6
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel6";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel7
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel7";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel8
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel8";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel9
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel9";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel10
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel10";
public static string ToString() { return AsString; }
}

public static class SsfeEnableJustChannel11
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeEnableJustChannel11";
public static string ToString() { return AsString; }
}

/// <summary>
/// SsfeGroundInputMixerChannel also runs 0 to 11, twelve classes, with the same numbering as
/// SsfeEnableJustChannel. The two series share a range but no code, so extending one leaves the
/// other unchanged.
/// </summary>
public static class SsfeGroundInputMixerChannel0
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel0";
public static string ToString() { return AsString; }
}

/// <summary>
/// As with SsfeEnableJustChannel1, this path begins the paths of channels 10 and 11 in this series,
/// so a prefix match on it also finds those two.
/// </summary>
public static class SsfeGroundInputMixerChannel1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel1";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel2";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel3";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel4";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel5
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel5";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel6
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel6";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel7
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel7";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel8
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel8";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel9
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel9";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel10
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel10";
public static string ToString() { return AsString; }
}

public static class SsfeGroundInputMixerChannel11
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeGroundInputMixerChannel11";
public static string ToString() { return AsString; }
}

public static class SetDfcbSwitchesValueForFloatingSsfeInputs
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SetDfcbSwitchesValueForFloatingSsfeInputs";
public static string ToString() { return AsString; }
}

public static class ResetSsfeDetectorsAgoParams
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.ResetSsfeDetectorsAgoParams";
public static string ToString() { return AsString; }
}

/// <summary>
/// The Signal suffixes from here on count from 1, while the Channel series above count from 0.
/// AmpEnable, Filter, FreezerDabe, OffsetRaw, OffsetCalibration, DabePreAmpOn, DabeGainDb,
/// DabeGainDbCalibration, DabeRoutedChannel, DabeRoutedIndex and DabeAmpOn each have four classes,
/// Signal1 to Signal4.
/// </summary>
public static class AmpEnable_Signal1
{
/// <summary>
/// The underscore before Signal appears in both the class name and the literal, so the path text
/// matches the name exactly, character for character.
/// </summary>
public const string AsString = "Instrument.Alignments.Detectors.SSFE.AmpEnable_Signal1";
public static string ToString() { return AsString; }
}

public static class AmpEnable_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.AmpEnable_Signal2";
public static string ToString() { return AsString; }
}

public static class AmpEnable_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.AmpEnable_Signal3";
public static string ToString() { return AsString; }
}

public static class AmpEnable_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.AmpEnable_Signal4";
public static string ToString() { return AsString; }
}

public static class Filter_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Filter_Signal1";
public static string ToString() { return AsString; }
}

public static class Filter_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Filter_Signal2";
public static string ToString() { return AsString; }
}

public static class Filter_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Filter_Signal3";
public static string ToString() { return AsString; }
}

public static class Filter_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Filter_Signal4";
public static string ToString() { return AsString; }
}

/// <summary>
/// In these four names Dabe comes after Freezer, while most Dabe names in this class begin with it.
/// A StartsWith test for "Dabe" on the last segment therefore misses FreezerDabe, and these paths
/// also differ from the Freezer_Signal ones further down.
/// </summary>
public static class FreezerDabe_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.FreezerDabe_Signal1";
public static string ToString() { return AsString; }
}

public static class FreezerDabe_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.FreezerDabe_Signal2";
public static string ToString() { return AsString; }
}

public static class FreezerDabe_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.FreezerDabe_Signal3";
public static string ToString() { return AsString; }
}

public static class FreezerDabe_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.FreezerDabe_Signal4";
public static string ToString() { return AsString; }
}

public static class OffsetRaw_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetRaw_Signal1";
public static string ToString() { return AsString; }
}

public static class OffsetRaw_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetRaw_Signal2";
public static string ToString() { return AsString; }
}

public static class OffsetRaw_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetRaw_Signal3";
public static string ToString() { return AsString; }
}

public static class OffsetRaw_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetRaw_Signal4";
public static string ToString() { return AsString; }
}

/// <summary>
/// "...SSFE.OffsetCalibration_Signal1" is not a prefix of "...SSFE.SsfeOffsetCalibration_Signal1"
/// further down, but it is contained in it. A Contains test on the shorter last segment matches
/// both classes.
/// </summary>
public static class OffsetCalibration_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetCalibration_Signal1";
public static string ToString() { return AsString; }
}

public static class OffsetCalibration_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetCalibration_Signal2";
public static string ToString() { return AsString; }
}

public static class OffsetCalibration_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetCalibration_Signal3";
public static string ToString() { return AsString; }
}

public static class OffsetCalibration_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.OffsetCalibration_Signal4";
public static string ToString() { return AsString; }
}

public static class DabePreAmpOn_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreAmpOn_Signal1";
public static string ToString() { return AsString; }
}

public static class DabePreAmpOn_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreAmpOn_Signal2";
public static string ToString() { return AsString; }
}

public static class DabePreAmpOn_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreAmpOn_Signal3";
public static string ToString() { return AsString; }
}

public static class DabePreAmpOn_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabePreAmpOn_Signal4";
public static string ToString() { return AsString; }
}

/// <summary>
/// The underscore follows Db here, while Calibration follows it in the group below. The paths of
/// the two groups share the text up to DabeGainDb, yet neither group's path begins with the
/// other's.
/// </summary>
public static class DabeGainDb_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDb_Signal1";
public static string ToString() { return AsString; }
}

public static class DabeGainDb_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDb_Signal2";
public static string ToString() { return AsString; }
}

public static class DabeGainDb_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDb_Signal3";
public static string ToString() { return AsString; }
}

public static class DabeGainDb_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDb_Signal4";
public static string ToString() { return AsString; }
}

public static class DabeGainDbCalibration_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDbCalibration_Signal1";
public static string ToString() { return AsString; }
}

public static class DabeGainDbCalibration_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDbCalibration_Signal2";
public static string ToString() { return AsString; }
}

public static class DabeGainDbCalibration_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDbCalibration_Signal3";
public static string ToString() { return AsString; }
}

public static class DabeGainDbCalibration_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeGainDbCalibration_Signal4";
public static string ToString() { return AsString; }
}

/// <summary>
/// DabeRoutedChannel and DabeRoutedIndex form parallel four-class groups with matching Signal
/// suffixes. Each path is its own literal, so Signal1 of one group and Signal1 of the other share
/// no value.
/// </summary>
public static class DabeRoutedChannel_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedChannel_Signal1";
public static string ToString() { return AsString; }
}

public static class DabeRoutedChannel_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedChannel_Signal2";
public static string ToString() { return AsString; }
}

public static class DabeRoutedChannel_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedChannel_Signal3";
public static string ToString() { return AsString; }
}

public static class DabeRoutedChannel_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedChannel_Signal4";
public static string ToString() { return AsString; }
}

public static class DabeRoutedIndex_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedIndex_Signal1";
public static string ToString() { return AsString; }
}

public static class DabeRoutedIndex_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedIndex_Signal2";
public static string ToString() { return AsString; }
}

public static class DabeRoutedIndex_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedIndex_Signal3";
public static string ToString() { return AsString; }
}

public static class DabeRoutedIndex_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeRoutedIndex_Signal4";
public static string ToString() { return AsString; }
}

/// <summary>
/// DabeAmpOn and DabePreAmpOn are distinct groups whose last segments diverge right after Dabe.
/// Neither path is a prefix or substring of the other.
/// </summary>
public static class DabeAmpOn_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeAmpOn_Signal1";
public static string ToString() { return AsString; }
}

public static class DabeAmpOn_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeAmpOn_Signal2";
public static string ToString() { return AsString; }
}

public static class DabeAmpOn_Signal3
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeAmpOn_Signal3";
public static string ToString() { return AsString; }
}

public static class DabeAmpOn_Signal4
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.DabeAmpOn_Signal4";
public static string ToString() { return AsString; }
}

/// <summary>
/// Freezer_Signal, and the Offset0, Offset1 and SsfeOffsetCalibration classes after it, have only
/// Signal1 and Signal2, two per kind, where the groups above have four.
/// </summary>
public static class Freezer_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Freezer_Signal1";
public static string ToString() { return AsString; }
}

public static class Freezer_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Freezer_Signal2";
public static string ToString() { return AsString; }
}

/// <summary>
/// Two indexes appear in each of these names, the one after Offset and the one after Signal. The
/// classes are declared signal by signal, Offset0 then Offset1 for Signal1, and each literal
/// carries both numbers in the same form.
/// </summary>
public static class Offset0_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset0_Signal1";
public static string ToString() { return AsString; }
}

public static class Offset1_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset1_Signal1";
public static string ToString() { return AsString; }
}

public static class Offset0_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset0_Signal2";
public static string ToString() { return AsString; }
}

public static class Offset1_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.Offset1_Signal2";
public static string ToString() { return AsString; }
}

public static class SsfeOffsetCalibration_Signal1
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeOffsetCalibration_Signal1";
public static string ToString() { return AsString; }
}

public static class SsfeOffsetCalibration_Signal2
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.SsfeOffsetCalibration_Signal2";
public static string ToString() { return AsString; }
}

/// <summary>
/// This is the last class in SSFE. Like every literal in this class, its path includes the SSFE
/// segment even though the class name does not.
/// </summary>
public static class ResetAutoGainOffsetCalibrationParams
{
public const string AsString = "Instrument.Alignments.Detectors.SSFE.ResetAutoGainOffsetCalibrationParams";
public static string ToString() { return AsString; }
}

} //class SSFE

/// <summary>
/// TLD is both a container and an item: it has its own path and two nested classes whose paths
/// extend it by one segment.
/// </summary>
public static class TLD
{
/// <summary>
/// This path is a prefix of both child paths; for example, "Instrument.Alignments.Detectors.TLD"
/// plus ".Push" gives the Push literal. A StartsWith test on it therefore matches the parent and
/// both children.
/// </summary>
public const string AsString = "Instrument.Alignments.Detectors.TLD";
/// <summary>
/// TLD.ToString() returns this parent path. Push and TldOffsetTable declare their own ToString, so
/// TLD.Push.ToString() returns the longer child path instead.
/// </summary>
public static string ToString() { return AsString; }

public static class Push
{
public const string AsString = "Instrument.Alignments.Detectors.TLD.Push";
public static string ToString() { return AsString; }
}

/// <summary>
/// The last segment repeats Tld in mixed case beside the uppercase TLD segment. A case-sensitive
/// search for "TLD" finds the parent segment but not the one in the class name.
/// </summary>
public static class TldOffsetTable
{
public const string AsString = "Instrument.Alignments.Detectors.TLD.TldOffsetTable";
public static string ToString() { return AsString; }
}

} //class TLD

/// <summary>
/// SuctionTubeDirectControl and SuctionTubeDirectControlOnOff sit directly under Detectors, so
/// their literals have no SSFE, TLD, PMT or ICE segment. The shorter path begins the longer one, so
/// only an exact match separates them.
/// </summary>
public static class SuctionTubeDirectControl
{
public const string AsString = "Instrument.Alignments.Detectors.SuctionTubeDirectControl";
public static string ToString() { return AsString; }
}

public static class SuctionTubeDirectControlOnOff
{
public const string AsString = "Instrument.Alignments.Detectors.SuctionTubeDirectControlOnOff";
public static string ToString() { return AsString; }
}

/// <summary>
/// PMT follows the TLD pattern: a parent path plus three children, PhotoMultiplierType,
/// PhotoMultiplierVoltage and PhotoMultiplierCurrent, each adding one segment to it.
/// </summary>
public static class PMT
{
public const string AsString = "Instrument.Alignments.Detectors.PMT";
public static string ToString() { return AsString; }

public static class PhotoMultiplierType
{
public const string AsString = "Instrument.Alignments.Detectors.PMT.PhotoMultiplierType";
public static string ToString() { return AsString; }
}

/// <summary>
/// PhotoMultiplierVoltage and PhotoMultiplierCurrent hold names only, with no reading, unit or
/// limit. Any measured value lives outside this text.
/// </summary>
public static class PhotoMultiplierVoltage
{
public const string AsString = "Instrument.Alignments.Detectors.PMT.PhotoMultiplierVoltage";
public static string ToString() { return AsString; }
}

public static class PhotoMultiplierCurrent
{
public const string AsString = "Instrument.Alignments.Detectors.PMT.PhotoMultiplierCurrent";
public static string ToString() { return AsString; }
}

} //class PMT

public static partial class ICE
{
/// <summary>
/// ICE.ToString() returns this path, and each nested class below adds one segment to it; for
/// example, ".AutoZero" gives "Instrument.Alignments.Detectors.ICE.AutoZero".
/// </summary>
public const string AsString = "Instrument.Alignments.Detectors.ICE";
public static string ToString() { return AsString; }

public static class IceOnOffVoltages
{
public const string AsString = "Instrument.Alignments.Detectors.ICE.IceOnOffVoltages";
public static string ToString() { return AsString; }
}

/// <summary>
/// ConditioningInProgress and Conditioned share "Condition" and then diverge with "i" versus "e",
/// so neither path is a prefix of the other.
/// </summary>
public static class ConditioningInProgress
{
public const string AsString = "Instrument.Alignments.Detectors.ICE.ConditioningInProgress";
public static string ToString() { return AsString; }
}

public static class Conditioned
{
public const string AsString = "Instrument.Alignments.Detectors.ICE.Conditioned";
public static string ToString() { return AsString; }
}

/// <summary>
/// AutoZero and GainOn hold text only. Despite their state-like names, nothing here records whether
/// anything is zeroed or switched on.
/// </summary>
public static class AutoZero
{
public const string AsString = "Instrument.Alignments.Detectors.ICE.AutoZero";
public static string ToString() { return AsString; }
}

public static class GainOn
{
public const string AsString = "Instrument.Alignments.Detectors.ICE.GainOn";
public static string ToString() { return AsString; }
}

} //class ICE

} //class Detectors

} //class Alignments

} //class Instrument
} //namespace CydaNex
