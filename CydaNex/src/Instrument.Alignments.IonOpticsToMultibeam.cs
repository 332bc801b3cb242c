/*
 * Builds a tree of nested static classes whose nesting mirrors a dotted path. Each level carries
 * that path as a string constant, AsString, and most also have a static ToString() that returns it
 * unchanged. The classes hold no state and need no call order. Each string is a hand-written
 * literal, not built from the class names. The MultiGIS port, Ebsd and Eds branches embed a "{0}"
 * format item, which a caller must fill in, for example with string.Format, before the path is
 * complete.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments {
            public static partial class IonOptics {
                /// <summary>
                /// AsString is typed out by hand rather than built with nameof. Renaming this class
                /// or any enclosing one therefore leaves the string untouched, so the literal and
                /// the nesting must be kept in step by hand whenever either changes.
                /// </summary>
                public static class MdPFIBChicane {
                    /// <summary>
                    /// Because the value is const, the compiler copies it into every referencing
                    /// assembly at compile time. An edited literal reaches another assembly only
                    /// after that assembly is rebuilt. Being const also lets the path appear as a
                    /// switch case label or an attribute argument, where a static readonly field
                    /// could not.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.IonOptics.MdPFIBChicane";
                    /// <summary>
                    /// A static class cannot be instantiated, so this ToString() is called through
                    /// the type, as in Instrument.Alignments.IonOptics.MdPFIBChicane.ToString(). It
                    /// returns the same text as AsString, and every sibling repeats this pattern.
                    /// </summary>
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// The path follows the rule the whole tree keeps: after "Instrument", each
                /// dot-separated segment equals one enclosing class name, in nesting order. Here
                /// that gives "Instrument.Alignments.IonOptics.ApertureDiameterPredictor".
                /// </summary>
                public static class ApertureDiameterPredictor {
                    public const string AsString = "Instrument.Alignments.IonOptics.ApertureDiameterPredictor";
                    public static string ToString() => AsString;
                }
            }
            /// <summary>
            /// AutomaticQuickFlip has both its own path and nested children. A prefix test such as
            /// StartsWith(AutomaticQuickFlip.AsString + ".") matches every descendant path but not
            /// the branch path itself. Omitting the dot would also match any sibling segment that
            /// merely begins with the same text.
            /// </summary>
            public static class AutomaticQuickFlip {
                public const string AsString = "Instrument.Alignments.AutomaticQuickFlip";
                public static string ToString() => AsString;

                /// <summary>
                /// Socket extends the parent path by one segment. RotateVertical, RotateHorizontal
                /// and State each add one more, for example
                /// "Instrument.Alignments.AutomaticQuickFlip.Socket.RotateVertical".
                /// </summary>
                public static class Socket {
                    public const string AsString = "Instrument.Alignments.AutomaticQuickFlip.Socket";
                    public static string ToString() => AsString;

                    public static class RotateVertical {
                        public const string AsString = "Instrument.Alignments.AutomaticQuickFlip.Socket.RotateVertical";
                        public static string ToString() => AsString;
                    }
                    public static class RotateHorizontal {
                        public const string AsString = "Instrument.Alignments.AutomaticQuickFlip.Socket.RotateHorizontal";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// State has its own path plus a single child. That child's path,
                    /// "Instrument.Alignments.AutomaticQuickFlip.Socket.State.AvailableStates", has
                    /// six segments, the deepest in this branch.
                    /// </summary>
                    public static class State {
                        public const string AsString = "Instrument.Alignments.AutomaticQuickFlip.Socket.State";
                        public static string ToString() => AsString;

                        public static class AvailableStates {
                            public const string AsString = "Instrument.Alignments.AutomaticQuickFlip.Socket.State.AvailableStates";
                            public static string ToString() => AsString;
                        }
                    }
                }
            }
            /// <summary>
            /// This branch holds PixelSize, four FocusPosition_ paths, FindNavigationPositionLimits
            /// and the FilterSwitcher branch. The underscores in the class names are copied into
            /// the strings, so any comparison must include them exactly.
            /// </summary>
            public static class FluorescenceMicroscope {
                public const string AsString = "Instrument.Alignments.FluorescenceMicroscope";
                public static string ToString() => AsString;
                public static class PixelSize {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.PixelSize";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// The four FocusPosition_ constants share the prefix
                /// "Instrument.Alignments.FluorescenceMicroscope.FocusPosition_" and differ only
                /// after the underscore, as in Blue versus GreenYellow. A prefix match on that
                /// shared text selects all four, while an ordinal equality test picks exactly one.
                /// </summary>
                public static class FocusPosition_Blue {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FocusPosition_Blue";
                    public static string ToString() => AsString;
                }
                public static class FocusPosition_GreenYellow {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FocusPosition_GreenYellow";
                    public static string ToString() => AsString;
                }
                public static class FocusPosition_Red {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FocusPosition_Red";
                    public static string ToString() => AsString;
                }
                public static class FocusPosition_UV {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FocusPosition_UV";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// This is a plain leaf with no children, so its path is complete as written and
                /// needs no formatting.
                /// </summary>
                public static class FindNavigationPositionLimits {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FindNavigationPositionLimits";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// FilterSwitcher is a path of its own and the parent of three position paths. The
                /// first child repeats the word, giving
                /// "...FilterSwitcher.FilterSwitcherActualPosition"; that doubled text is part of
                /// the literal and must stay as written for the string to match the nesting.
                /// </summary>
                public static class FilterSwitcher {
                    public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FilterSwitcher";
                    public static string ToString() => AsString;
                    public static class FilterSwitcherActualPosition {
                        public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FilterSwitcher.FilterSwitcherActualPosition";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// FluorescenceAlignmentPosition and ReflectionAlignmentPosition share the
                    /// suffix "AlignmentPosition" and differ only in their first word. Each is a
                    /// separate sibling constant under FilterSwitcher.
                    /// </summary>
                    public static class FluorescenceAlignmentPosition {
                        public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FilterSwitcher.FluorescenceAlignmentPosition";
                        public static string ToString() => AsString;
                    }
                    public static class ReflectionAlignmentPosition {
                        public const string AsString = "Instrument.Alignments.FluorescenceMicroscope.FilterSwitcher.ReflectionAlignmentPosition";
                        public static string ToString() => AsString;
                    }
                }
            }
            /// <summary>
            /// Nineteen leaf classes sit directly below "Instrument.Alignments.GunThermionic", none
            /// with children. Each path therefore has exactly one more segment than this branch.
            /// </summary>
            public static class GunThermionic {
                public const string AsString = "Instrument.Alignments.GunThermionic";
                public static string ToString() => AsString;
                /// <summary>
                /// FilamentVoltage and FilamentCurrent differ only in the last word of their final
                /// segment. IsFilamentBlown and UseFastFilamentRamping also contain "Filament", but
                /// not as a prefix.
                /// </summary>
                public static class FilamentVoltage {
                    public const string AsString = "Instrument.Alignments.GunThermionic.FilamentVoltage";
                    public static string ToString() => AsString;
                }
                public static class FilamentCurrent {
                    public const string AsString = "Instrument.Alignments.GunThermionic.FilamentCurrent";
                    public static string ToString() => AsString;
                }
                public static class UseFastFilamentRamping {
                    public const string AsString = "Instrument.Alignments.GunThermionic.UseFastFilamentRamping";
                    public static string ToString() => AsString;
                }
                public static class HVOnSeconds {
                    public const string AsString = "Instrument.Alignments.GunThermionic.HVOnSeconds";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// EmissionCurrent is a prefix of EmissionCurrentIndex's final segment. A bare
                /// StartsWith test on "...GunThermionic.EmissionCurrent" would therefore match both
                /// paths. Compare whole strings, or append the dot separator before
                /// prefix-matching.
                /// </summary>
                public static class EmissionCurrent {
                    public const string AsString = "Instrument.Alignments.GunThermionic.EmissionCurrent";
                    public static string ToString() => AsString;
                }
                public static class GridVoltage {
                    public const string AsString = "Instrument.Alignments.GunThermionic.GridVoltage";
                    public static string ToString() => AsString;
                }
                public static class BeamIsOn {
                    public const string AsString = "Instrument.Alignments.GunThermionic.BeamIsOn";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// "AcceleratorVoltage" is a whole segment here and also appears inside
                /// StartAcceleratorVoltageForConditioning and
                /// StopAcceleratorVoltageForConditioning. A Contains test on that text hits all
                /// three paths, but an ordinal equality test hits only this one.
                /// </summary>
                public static class AcceleratorVoltage {
                    public const string AsString = "Instrument.Alignments.GunThermionic.AcceleratorVoltage";
                    public static string ToString() => AsString;
                }
                public static class IsFilamentBlown {
                    public const string AsString = "Instrument.Alignments.GunThermionic.IsFilamentBlown";
                    public static string ToString() => AsString;
                }
                public static class TetrodeVoltage {
                    public const string AsString = "Instrument.Alignments.GunThermionic.TetrodeVoltage";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// This constant and the next differ only in the leading Start or Stop of their
                /// final segment. Neither string is a prefix of the other, so ordinal prefix and
                /// equality tests both keep them apart.
                /// </summary>
                public static class StartAcceleratorVoltageForConditioning {
                    public const string AsString = "Instrument.Alignments.GunThermionic.StartAcceleratorVoltageForConditioning";
                    public static string ToString() => AsString;
                }
                public static class StopAcceleratorVoltageForConditioning {
                    public const string AsString = "Instrument.Alignments.GunThermionic.StopAcceleratorVoltageForConditioning";
                    public static string ToString() => AsString;
                }
                public static class ConditioningHTIsOn {
                    public const string AsString = "Instrument.Alignments.GunThermionic.ConditioningHTIsOn";
                    public static string ToString() => AsString;
                }
                public static class HighVoltage {
                    public const string AsString = "Instrument.Alignments.GunThermionic.HighVoltage";
                    public static string ToString() => AsString;
                }
                public static class StageBias {
                    public const string AsString = "Instrument.Alignments.GunThermionic.StageBias";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// TetrodeCurrent and TetrodeVoltage, declared earlier, share the "Tetrode" prefix
                /// and sit one segment below GunThermionic.
                /// </summary>
                public static class TetrodeCurrent {
                    public const string AsString = "Instrument.Alignments.GunThermionic.TetrodeCurrent";
                    public static string ToString() => AsString;
                }
                public static class BiasOffsetVoltage {
                    public const string AsString = "Instrument.Alignments.GunThermionic.BiasOffsetVoltage";
                    public static string ToString() => AsString;
                }
                public static class EmissionCurrentIndex {
                    public const string AsString = "Instrument.Alignments.GunThermionic.EmissionCurrentIndex";
                    public static string ToString() => AsString;
                }
                public static class Autobias {
                    public const string AsString = "Instrument.Alignments.GunThermionic.Autobias";
                    public static string ToString() => AsString;
                }
            }
            /// <summary>
            /// Holder has a single child, so this branch yields exactly two paths:
            /// "Instrument.Alignments.Holder" and "Instrument.Alignments.Holder.StageRotation".
            /// </summary>
            public static class Holder {
                public const string AsString = "Instrument.Alignments.Holder";
                public static string ToString() => AsString;
                public static class StageRotation {
                    public const string AsString = "Instrument.Alignments.Holder.StageRotation";
                    public static string ToString() => AsString;
                }
            }
            /// <summary>
            /// Twelve leaf paths hang directly below "Instrument.Alignments.IRCamera" with no
            /// further nesting. Each literal repeats its class name character for character,
            /// ScanFieldRation and RawZOffset included, so a rename needs the matching literal
            /// edited as well.
            /// </summary>
            public static class IRCamera {
                public const string AsString = "Instrument.Alignments.IRCamera";
                public static string ToString() => AsString;
                public static class CameraFOV {
                    public const string AsString = "Instrument.Alignments.IRCamera.CameraFOV";
                    public static string ToString() => AsString;
                }
                public static class ScanFieldRation {
                    public const string AsString = "Instrument.Alignments.IRCamera.ScanFieldRation";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// BackgroundCorrectionEnabled and BackgroundCorrectionAction share the
                /// "BackgroundCorrection" text and differ only in the final word. Both are
                /// siblings, not parent and child.
                /// </summary>
                public static class BackgroundCorrectionEnabled {
                    public const string AsString = "Instrument.Alignments.IRCamera.BackgroundCorrectionEnabled";
                    public static string ToString() => AsString;
                }
                public static class BackgroundCorrectionAction {
                    public const string AsString = "Instrument.Alignments.IRCamera.BackgroundCorrectionAction";
                    public static string ToString() => AsString;
                }
                public static class BeamMove {
                    public const string AsString = "Instrument.Alignments.IRCamera.BeamMove";
                    public static string ToString() => AsString;
                }
                public static class FocusDuringAlignment {
                    public const string AsString = "Instrument.Alignments.IRCamera.FocusDuringAlignment";
                    public static string ToString() => AsString;
                }
                public static class WDDuringAlignment {
                    public const string AsString = "Instrument.Alignments.IRCamera.WDDuringAlignment";
                    public static string ToString() => AsString;
                }
                public static class EucentricZ {
                    public const string AsString = "Instrument.Alignments.IRCamera.EucentricZ";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// XOffset, YOffset, RawZOffset and TOffset are siblings, and only the Z one has
                /// the Raw prefix. Code that forms names as axis + "Offset" would produce
                /// "...IRCamera.ZOffset", which no constant here spells.
                /// </summary>
                public static class XOffset {
                    public const string AsString = "Instrument.Alignments.IRCamera.XOffset";
                    public static string ToString() => AsString;
                }
                public static class YOffset {
                    public const string AsString = "Instrument.Alignments.IRCamera.YOffset";
                    public static string ToString() => AsString;
                }
                public static class RawZOffset {
                    public const string AsString = "Instrument.Alignments.IRCamera.RawZOffset";
                    public static string ToString() => AsString;
                }
                public static class TOffset {
                    public const string AsString = "Instrument.Alignments.IRCamera.TOffset";
                    public static string ToString() => AsString;
                }
            }
            /// <summary>
            /// LoadLock has fourteen direct children: plain leaves plus two branches,
            /// SensorPositionsSDB and TransferPositionsSDB, that hold axis-named leaves. The leaf
            /// names X and T occur in both branches, but their full paths differ in the segment
            /// after LoadLock.
            /// </summary>
            public static class LoadLock {
                public const string AsString = "Instrument.Alignments.LoadLock";
                public static string ToString() => AsString;

                /// <summary>
                /// DockingStationPresent, SpecimenCarrierOnStagePresent and
                /// SpecimenCarrierOnArmPresent share the "Present" suffix. The two SpecimenCarrier
                /// paths differ only in "OnStage" versus "OnArm".
                /// </summary>
                public static class DockingStationPresent {
                    public const string AsString = "Instrument.Alignments.LoadLock.DockingStationPresent";
                    public static string ToString() => AsString;
                }
                public static class SpecimenCarrierOnStagePresent {
                    public const string AsString = "Instrument.Alignments.LoadLock.SpecimenCarrierOnStagePresent";
                    public static string ToString() => AsString;
                }
                public static class SpecimenCarrierOnArmPresent {
                    public const string AsString = "Instrument.Alignments.LoadLock.SpecimenCarrierOnArmPresent";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// OpenCLV and CloseCLV differ only in their first word, and the letters after it
                /// are copied as written. Both are leaves one segment below LoadLock.
                /// </summary>
                public static class OpenCLV {
                    public const string AsString = "Instrument.Alignments.LoadLock.OpenCLV";
                    public static string ToString() => AsString;
                }
                public static class CloseCLV {
                    public const string AsString = "Instrument.Alignments.LoadLock.CloseCLV";
                    public static string ToString() => AsString;
                }
                public static class Vent {
                    public const string AsString = "Instrument.Alignments.LoadLock.Vent";
                    public static string ToString() => AsString;
                }
                public static class TransferPositionsValid {
                    public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsValid";
                    public static string ToString() => AsString;
                }
                public static class TransferRotation {
                    public const string AsString = "Instrument.Alignments.LoadLock.TransferRotation";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// DockingAndCarrierSensorsAreOn is a leaf and is not nested under
                /// SensorPositionsSDB, despite sharing the word "Sensor". Its path is
                /// "Instrument.Alignments.LoadLock.DockingAndCarrierSensorsAreOn".
                /// </summary>
                public static class DockingAndCarrierSensorsAreOn {
                    public const string AsString = "Instrument.Alignments.LoadLock.DockingAndCarrierSensorsAreOn";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// This branch has six leaves with paths such as
                /// "Instrument.Alignments.LoadLock.SensorPositionsSDB.X". The two R_ leaves keep
                /// their underscore, giving "...SensorPositionsSDB.R_DockingSensor" and
                /// "...SensorPositionsSDB.R_CarrierSensor".
                /// </summary>
                public static class SensorPositionsSDB {
                    public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB";
                    public static string ToString() => AsString;

                    /// <summary>
                    /// Inside LoadLock, a bare X must be qualified as SensorPositionsSDB.X or
                    /// TransferPositionsSDB.X. The two AsString values differ in the segment after
                    /// LoadLock, so they never compare equal.
                    /// </summary>
                    public static class X {
                        public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB.X";
                        public static string ToString() => AsString;
                    }
                    public static class Y {
                        public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB.Y";
                        public static string ToString() => AsString;
                    }
                    public static class Z {
                        public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB.Z";
                        public static string ToString() => AsString;
                    }
                    public static class T {
                        public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB.T";
                        public static string ToString() => AsString;
                    }
                    public static class R_DockingSensor {
                        public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB.R_DockingSensor";
                        public static string ToString() => AsString;
                    }
                    public static class R_CarrierSensor {
                        public const string AsString = "Instrument.Alignments.LoadLock.SensorPositionsSDB.R_CarrierSensor";
                        public static string ToString() => AsString;
                    }
                }
                /// <summary>
                /// FindTransferPositions and its two _Z_ variants are siblings, not parent and
                /// child. The path is "...LoadLock.FindTransferPositions_Z_Init", not
                /// "...FindTransferPositions.Z_Init", so a prefix test on
                /// "...FindTransferPositions." with the dot matches none of the three.
                /// </summary>
                public static class FindTransferPositions {
                    public const string AsString = "Instrument.Alignments.LoadLock.FindTransferPositions";
                    public static string ToString() => AsString;
                }
                public static class FindTransferPositions_Z_Init {
                    public const string AsString = "Instrument.Alignments.LoadLock.FindTransferPositions_Z_Init";
                    public static string ToString() => AsString;
                }
                public static class FindTransferPositions_Z_Bottom {
                    public const string AsString = "Instrument.Alignments.LoadLock.FindTransferPositions_Z_Bottom";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// This branch has eight leaves: R, T, X, Y_1, Y_3, Z_2, Z_3 and Z_4. The numeric
                /// suffixes are literal text, not format items, and only these combinations exist.
                /// A name built as "Y_" + 2 therefore matches no constant here.
                /// </summary>
                public static class TransferPositionsSDB {
                    public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB";
                    public static string ToString() => AsString;

                    public static class R {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.R";
                        public static string ToString() => AsString;
                    }
                    public static class T {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.T";
                        public static string ToString() => AsString;
                    }
                    public static class X {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.X";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// Y_1 and Y_3 are the only Y entries, and their digits are fixed text.
                    /// Formatting either string with string.Format returns it unchanged, because it
                    /// contains no "{0}" item.
                    /// </summary>
                    public static class Y_1 {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.Y_1";
                        public static string ToString() => AsString;
                    }
                    public static class Y_3 {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.Y_3";
                        public static string ToString() => AsString;
                    }
                    public static class Z_2 {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.Z_2";
                        public static string ToString() => AsString;
                    }
                    public static class Z_3 {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.Z_3";
                        public static string ToString() => AsString;
                    }
                    public static class Z_4 {
                        public const string AsString = "Instrument.Alignments.LoadLock.TransferPositionsSDB.Z_4";
                        public static string ToString() => AsString;
                    }
                }
            }
            /// <summary>
            /// MultiGIS has a plain path, but every class nested inside it goes through
            /// Port_PLACEHOLDER, whose segment is "Port{0}". Every descendant constant here
            /// therefore contains exactly one format item and is incomplete until that item is
            /// filled.
            /// </summary>
            public static class MultiGIS {
                public const string AsString = "Instrument.Alignments.MultiGIS";
                public static string ToString() => AsString;
                /// <summary>
                /// The _PLACEHOLDER suffix on the class name becomes "{0}" in the string.
                /// string.Format(AsString, 2) returns "Instrument.Alignments.MultiGIS.Port2". With
                /// no argument, string.Format throws FormatException. A null argument formats as
                /// empty text, giving "...MultiGIS.Port".
                /// </summary>
                public static class Port_PLACEHOLDER {
                    public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}";
                    public static string ToString() => AsString;
                    /// <summary>
                    /// Service adds one segment after Port{0}, so its children take the same single
                    /// argument. string.Format(Gas1.AsString, 3) gives
                    /// "Instrument.Alignments.MultiGIS.Port3.Service.Gas1".
                    /// </summary>
                    public static class Service {
                        public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service";
                        public static string ToString() => AsString;
                        /// <summary>
                        /// Gas1 to Gas6 differ only in their trailing digit, which is literal text.
                        /// Formatting with the port number replaces only the "{0}" item. For port
                        /// 4, Gas6 becomes "...Port4.Service.Gas6".
                        /// </summary>
                        public static class Gas1 {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.Gas1";
                            public static string ToString() => AsString;
                        }
                        public static class Gas2 {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.Gas2";
                            public static string ToString() => AsString;
                        }
                        public static class Gas3 {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.Gas3";
                            public static string ToString() => AsString;
                        }
                        public static class Gas4 {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.Gas4";
                            public static string ToString() => AsString;
                        }
                        public static class Gas5 {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.Gas5";
                            public static string ToString() => AsString;
                        }
                        public static class Gas6 {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.Gas6";
                            public static string ToString() => AsString;
                        }
                        /// <summary>
                        /// PwmFrequency and HwRevision sit under Service beside the Gas entries and
                        /// share the same Port{0} item, so they need the same single formatting
                        /// argument.
                        /// </summary>
                        public static class PwmFrequency {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.PwmFrequency";
                            public static string ToString() => AsString;
                        }
                        public static class HwRevision {
                            public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.Service.HwRevision";
                            public static string ToString() => AsString;
                        }
                    }
                    /// <summary>
                    /// This class is a direct child of Port{0}, not of Service, so its formatted
                    /// path has no Service segment. For port 1 it reads
                    /// "Instrument.Alignments.MultiGIS.Port1.NozzleLoadDefaultOrientationTransformSettings".
                    /// </summary>
                    public static class NozzleLoadDefaultOrientationTransformSettings {
                        public const string AsString = "Instrument.Alignments.MultiGIS.Port{0}.NozzleLoadDefaultOrientationTransformSettings";
                        public static string ToString() => AsString;
                    }
                }
            }
            /// <summary>
            /// This branch holds two indexed templates, Ebsd{0} and Eds{0}, beside the fixed BSD,
            /// CLD, EDS and STEM3 branches, the BsdPort branch and two plain leaves. Only paths
            /// under the two templates contain a format item.
            /// </summary>
            public static class RetractableDevices {
                public const string AsString = "Instrument.Alignments.RetractableDevices";
                public static string ToString() => AsString;
                /// <summary>
                /// string.Format(AsString, 1) gives
                /// "Instrument.Alignments.RetractableDevices.Ebsd1". Home, Retract, Stop and
                /// Position are leaves. Retracted, StandardInserted and FullInserted each add a
                /// further level holding PresetPosition, and the last two also hold Insert.
                /// </summary>
                public static class Ebsd_PLACEHOLDER {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}";
                    public static string ToString() => AsString;
                    public static class Home {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.Home";
                        public static string ToString() => AsString;
                    }
                    public static class Retract {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.Retract";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// Stop appears under Ebsd{0} and Eds{0} but not under the fixed BSD, CLD, EDS
                    /// or STEM3 branches. Formatting it with index 1 gives
                    /// "...RetractableDevices.Ebsd1.Stop".
                    /// </summary>
                    public static class Stop {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.Stop";
                        public static string ToString() => AsString;
                    }
                    public static class Position {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.Position";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// Retracted holds only PresetPosition, while StandardInserted and FullInserted
                    /// also hold Insert. No constant spells "Ebsd{0}.Retracted.Insert".
                    /// </summary>
                    public static class Retracted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.Retracted";
                        public static string ToString() => AsString;
                        /// <summary>
                        /// PresetPosition appears under every nested level of both Ebsd{0} and
                        /// Eds{0}, so reach it through its parent, as in
                        /// Ebsd_PLACEHOLDER.FullInserted.PresetPosition. Formatted with index 2,
                        /// that path is "...Ebsd2.FullInserted.PresetPosition".
                        /// </summary>
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.Retracted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                    }
                    public static class StandardInserted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.StandardInserted";
                        public static string ToString() => AsString;
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.StandardInserted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                        /// <summary>
                        /// Insert nests one level below its branch, so its path is
                        /// "...Ebsd{0}.StandardInserted.Insert", which is longer than and prefixed
                        /// by the branch path. A prefix test on the branch with a trailing dot
                        /// matches both PresetPosition and Insert.
                        /// </summary>
                        public static class Insert {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.StandardInserted.Insert";
                            public static string ToString() => AsString;
                        }
                    }
                    public static class FullInserted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.FullInserted";
                        public static string ToString() => AsString;
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.FullInserted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                        public static class Insert {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Ebsd{0}.FullInserted.Insert";
                            public static string ToString() => AsString;
                        }
                    }
                }
                /// <summary>
                /// Eds{0} shares Home, Retract, Stop, Position, Retracted and StandardInserted with
                /// Ebsd{0}, but has SemiRetracted and SuperInserted instead of FullInserted. Its
                /// segment also differs in letter case from the fixed EDS branch below, so an
                /// ordinal comparison never matches "Eds1" with "EDS".
                /// </summary>
                public static class Eds_PLACEHOLDER {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}";
                    public static string ToString() => AsString;
                    public static class Home {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.Home";
                        public static string ToString() => AsString;
                    }
                    public static class Retract {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.Retract";
                        public static string ToString() => AsString;
                    }
                    public static class Stop {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.Stop";
                        public static string ToString() => AsString;
                    }
                    public static class Position {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.Position";
                        public static string ToString() => AsString;
                    }
                    public static class Retracted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.Retracted";
                        public static string ToString() => AsString;
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.Retracted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                    }
                    public static class StandardInserted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.StandardInserted";
                        public static string ToString() => AsString;
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.StandardInserted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                        public static class Insert {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.StandardInserted.Insert";
                            public static string ToString() => AsString;
                        }
                    }
                    /// <summary>
                    /// SemiRetracted has an Insert leaf, unlike Retracted.
                    /// string.Format(SemiRetracted.Insert.AsString, 0) gives
                    /// "Instrument.Alignments.RetractableDevices.Eds0.SemiRetracted.Insert".
                    /// </summary>
                    public static class SemiRetracted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.SemiRetracted";
                        public static string ToString() => AsString;
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.SemiRetracted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                        public static class Insert {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.SemiRetracted.Insert";
                            public static string ToString() => AsString;
                        }
                    }
                    /// <summary>
                    /// SuperInserted holds PresetPosition and Insert like the other inserted
                    /// levels. With index 3, its Insert path becomes
                    /// "...RetractableDevices.Eds3.SuperInserted.Insert".
                    /// </summary>
                    public static class SuperInserted {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.SuperInserted";
                        public static string ToString() => AsString;
                        public static class PresetPosition {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.SuperInserted.PresetPosition";
                            public static string ToString() => AsString;
                        }
                        public static class Insert {
                            public const string AsString = "Instrument.Alignments.RetractableDevices.Eds{0}.SuperInserted.Insert";
                            public static string ToString() => AsString;
                        }
                    }
                }
                /// <summary>
                /// This plain leaf sits directly under RetractableDevices and has no format item,
                /// so its path can be used exactly as written.
                /// </summary>
                public static class RetractAllStageMovementConflictingDevices {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.RetractAllStageMovementConflictingDevices";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// BSD, CLD, EDS and STEM3 each hold the same six leaves, with no Stop leaf and no
                /// nested levels. Their paths differ only in the device segment, so
                /// "Instrument.Alignments.RetractableDevices." + "CLD" + ".Home" equals
                /// CLD.Home.AsString.
                /// </summary>
                public static class BSD {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.BSD";
                    public static string ToString() => AsString;
                    public static class Home {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BSD.Home";
                        public static string ToString() => AsString;
                    }
                    public static class Insert {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BSD.Insert";
                        public static string ToString() => AsString;
                    }
                    public static class Retract {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BSD.Retract";
                        public static string ToString() => AsString;
                    }
                    public static class Position {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BSD.Position";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// InsertPositionSlow begins with the text of its sibling Insert. A prefix test
                    /// on "...BSD.Insert" without a trailing dot also matches
                    /// "...BSD.InsertPositionSlow", so compare whole strings when only one is
                    /// meant.
                    /// </summary>
                    public static class InsertPositionSlow {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BSD.InsertPositionSlow";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// PersistConfigurationValues closes each of the four fixed device branches.
                    /// Its path is the device path plus this segment, as in
                    /// "...RetractableDevices.BSD.PersistConfigurationValues".
                    /// </summary>
                    public static class PersistConfigurationValues {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BSD.PersistConfigurationValues";
                        public static string ToString() => AsString;
                    }
                }
                /// <summary>
                /// BsdPort is a separate branch from BSD, with one leaf, AllowExpertModeSafety. An
                /// ordinal test keeps "BSD" and "BsdPort" apart. A case-insensitive prefix test on
                /// "...RetractableDevices.BSD" without a trailing dot would also match
                /// "...RetractableDevices.BsdPort".
                /// </summary>
                public static class BsdPort {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.BsdPort";
                    public static string ToString() => AsString;
                    public static class AllowExpertModeSafety {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.BsdPort.AllowExpertModeSafety";
                        public static string ToString() => AsString;
                    }
                }
                /// <summary>
                /// This branch has the same six-leaf shape as BSD, and only the device segment
                /// differs. For example, CLD.Position.AsString is
                /// "Instrument.Alignments.RetractableDevices.CLD.Position".
                /// </summary>
                public static class CLD {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.CLD";
                    public static string ToString() => AsString;
                    public static class Home {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.CLD.Home";
                        public static string ToString() => AsString;
                    }
                    public static class Insert {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.CLD.Insert";
                        public static string ToString() => AsString;
                    }
                    public static class Retract {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.CLD.Retract";
                        public static string ToString() => AsString;
                    }
                    public static class Position {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.CLD.Position";
                        public static string ToString() => AsString;
                    }
                    public static class InsertPositionSlow {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.CLD.InsertPositionSlow";
                        public static string ToString() => AsString;
                    }
                    public static class PersistConfigurationValues {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.CLD.PersistConfigurationValues";
                        public static string ToString() => AsString;
                    }
                }
                /// <summary>
                /// This is the fixed, unindexed EDS branch, and its paths carry no format item,
                /// unlike Eds{0}. Passing them through string.Format with an argument returns them
                /// unchanged, because unused arguments are ignored.
                /// </summary>
                public static class EDS {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.EDS";
                    public static string ToString() => AsString;
                    public static class Home {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.EDS.Home";
                        public static string ToString() => AsString;
                    }
                    public static class Insert {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.EDS.Insert";
                        public static string ToString() => AsString;
                    }
                    public static class Retract {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.EDS.Retract";
                        public static string ToString() => AsString;
                    }
                    public static class Position {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.EDS.Position";
                        public static string ToString() => AsString;
                    }
                    public static class InsertPositionSlow {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.EDS.InsertPositionSlow";
                        public static string ToString() => AsString;
                    }
                    public static class PersistConfigurationValues {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.EDS.PersistConfigurationValues";
                        public static string ToString() => AsString;
                    }
                }
                /// <summary>
                /// The digit in STEM3 is part of the segment text, not a format item or index, so
                /// STEM3 paths need no formatting and a caller cannot substitute another number
                /// into them.
                /// </summary>
                public static class STEM3 {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3";
                    public static string ToString() => AsString;
                    public static class Home {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3.Home";
                        public static string ToString() => AsString;
                    }
                    public static class Insert {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3.Insert";
                        public static string ToString() => AsString;
                    }
                    public static class Retract {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3.Retract";
                        public static string ToString() => AsString;
                    }
                    public static class Position {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3.Position";
                        public static string ToString() => AsString;
                    }
                    public static class InsertPositionSlow {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3.InsertPositionSlow";
                        public static string ToString() => AsString;
                    }
                    public static class PersistConfigurationValues {
                        public const string AsString = "Instrument.Alignments.RetractableDevices.STEM3.PersistConfigurationValues";
                        public static string ToString() => AsString;
                    }
                }
                /// <summary>
                /// SputterCoaterPort is a childless leaf. Its path is
                /// "Instrument.Alignments.RetractableDevices.SputterCoaterPort", with no format
                /// item.
                /// </summary>
                public static class SputterCoaterPort {
                    public const string AsString = "Instrument.Alignments.RetractableDevices.SputterCoaterPort";
                    public static string ToString() => AsString;
                }
            }
            public static partial class Multibeam {
                /// <summary>
                /// Each leaf below adds one segment to "Instrument.Alignments.Multibeam", and none
                /// nests further except MPPOrientation, which is itself a branch class.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Multibeam";
                public static string ToString() => AsString;
                /// <summary>
                /// BeamletPosition and BeamletIndex share the "Beamlet" prefix and differ only in
                /// their last word. Neither string is a prefix of the other, so both prefix and
                /// equality tests keep them distinct.
                /// </summary>
                public static class BeamletPosition {
                    public const string AsString = "Instrument.Alignments.Multibeam.BeamletPosition";
                    public static string ToString() => AsString;
                }
                public static class BeamletIndex {
                    public const string AsString = "Instrument.Alignments.Multibeam.BeamletIndex";
                    public static string ToString() => AsString;
                }
                public static class SecondaryStigmatorFwd {
                    public const string AsString = "Instrument.Alignments.Multibeam.SecondaryStigmatorFwd";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// StigPattern and StigCoefPattern share "Stig" and "Pattern", and
                /// SecondaryStigmatorFwd also contains "Stig". A Contains("Stig") test therefore
                /// matches all three paths, while ordinal equality picks one.
                /// </summary>
                public static class StigPattern {
                    public const string AsString = "Instrument.Alignments.Multibeam.StigPattern";
                    public static string ToString() => AsString;
                }
                public static class StigCoefPattern {
                    public const string AsString = "Instrument.Alignments.Multibeam.StigCoefPattern";
                    public static string ToString() => AsString;
                }
                public static class DeltaPitch {
                    public const string AsString = "Instrument.Alignments.Multibeam.DeltaPitch";
                    public static string ToString() => AsString;
                }
                /// <summary>
                /// PitchCoef1 and PitchCoef2 differ only in their final digit, which is literal
                /// text. DeltaPitch ends with "Pitch" rather than starting with it, so a prefix
                /// test on "...Multibeam.Pitch" finds only the two coefficient paths.
                /// </summary>
                public static class PitchCoef1 {
                    public const string AsString = "Instrument.Alignments.Multibeam.PitchCoef1";
                    public static string ToString() => AsString;
                }
                public static class PitchCoef2 {
                    public const string AsString = "Instrument.Alignments.Multibeam.PitchCoef2";
                    public static string ToString() => AsString;
                }
                public static partial class MPPOrientation {
                    /// <summary>
                    /// The constant is the only member in this declaration, so callers read the
                    /// path "Instrument.Alignments.Multibeam.MPPOrientation" through AsString.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Multibeam.MPPOrientation";
                }
            }
        }
    }
}
