/*
 * Builds the Instrument.Beams.IonBeam key tree. The IonBeam class and each class nested in it hold
 * their full dotted path as the constant AsString and hand it back from a parameterless static
 * ToString, so callers name a key through compiler-checked class paths instead of typed strings.
 * Each child key is its parent key plus a dot and the child class name, so the tree can be walked
 * by prefix. Several leaf names recur on different branches: DwellTime six times, and
 * LineIntegration and ScanInterlacing four times each. Only the full path keeps these apart. No
 * fields change and no calls depend on order.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Beams
        {
            public static partial class IonBeam
            {
                /// <summary>
                /// The root key has three segments. Every other key in this tree starts with it
                /// followed by a dot, so key.StartsWith(IonBeam.AsString + ".") is true for each
                /// descendant and false for the ElectronBeam keys, which diverge at the third
                /// segment.
                /// </summary>
                public const string AsString = "Instrument.Beams.IonBeam";
                /// <summary>
                /// The class is static and has no instance, so IonBeam.ToString() resolves to this
                /// static method and returns the root key, the same value as AsString.
                /// </summary>
                public static string ToString() { return AsString; }

                public static partial class Scanning
                {
                    /// <summary>
                    /// Scanning has fifteen direct children, six of which have children of their
                    /// own. Scanning.AsString plus a dot therefore prefixes 27 keys: 15 direct plus
                    /// 3, 3, 3, 1, 1 and 1 beneath the settings groups and ScanMode.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.Scanning";
                    public static string ToString() { return AsString; }

                    public static partial class LineIntegration
                    {
                        /// <summary>
                        /// This LineIntegration sits directly under Scanning, while three more sit
                        /// one level deeper under FullFrameSettings, ReducedAreaSettings and
                        /// ExternalModeSettings. An unqualified LineIntegration written inside one
                        /// of those three resolves to that class's own nested one.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.LineIntegration";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ScanInterlacing
                    {
                        /// <summary>
                        /// Scanning.ScanInterlacing is a raw string prefix of
                        /// Scanning.ScanInterlacingActualValue, so prefix matching must include the
                        /// trailing dot. Without the dot, a check for keys under ScanInterlacing
                        /// would also accept the ActualValue key, which is its sibling, not its
                        /// child.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ScanInterlacing";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ScanInterlacingActualValue
                    {
                        /// <summary>
                        /// ScanInterlacingActualValue is a sibling of ScanInterlacing, not its
                        /// child, so its key has five segments like ScanInterlacing's own, not six.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ScanInterlacingActualValue";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class FullFrameSettings
                    {
                        /// <summary>
                        /// FullFrameSettings, ReducedAreaSettings and ExternalModeSettings each
                        /// hold the same three children in the same order: LineIntegration,
                        /// ScanInterlacing and DwellTime. Their keys differ only in the fifth
                        /// segment, for example ...Scanning.FullFrameSettings.DwellTime against
                        /// ...Scanning.ReducedAreaSettings.DwellTime.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.FullFrameSettings";
                        public static string ToString() { return AsString; }

                        public static partial class LineIntegration
                        {
                            /// <summary>
                            /// This key has six segments: Instrument, Beams, IonBeam, Scanning,
                            /// FullFrameSettings and LineIntegration. That is the greatest depth in
                            /// the IonBeam tree, and splitting the key on '.' gives those six names
                            /// in nesting order.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.FullFrameSettings.LineIntegration";
                            public static string ToString() { return AsString; }
                        }

                        public static partial class ScanInterlacing
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.FullFrameSettings.ScanInterlacing";
                            public static string ToString() { return AsString; }
                        }

                        public static partial class DwellTime
                        {
                            /// <summary>
                            /// This DwellTime is one of six in the tree: one directly under
                            /// Scanning, and one each under FullFrameSettings, ReducedAreaSettings,
                            /// ExternalModeSettings, LineModeSettings and SpotModeSettings. Writing
                            /// just DwellTime.AsString inside Scanning picks Scanning.DwellTime,
                            /// while inside one of the settings classes it picks that class's own
                            /// child.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.FullFrameSettings.DwellTime";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class ReducedAreaSettings
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ReducedAreaSettings";
                        public static string ToString() { return AsString; }

                        public static partial class LineIntegration
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ReducedAreaSettings.LineIntegration";
                            public static string ToString() { return AsString; }
                        }

                        public static partial class ScanInterlacing
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ReducedAreaSettings.ScanInterlacing";
                            public static string ToString() { return AsString; }
                        }

                        public static partial class DwellTime
                        {
                            /// <summary>
                            /// The ReducedAreaSettings keys mirror the FullFrameSettings keys
                            /// segment for segment. Each group declares its own classes, so adding
                            /// or removing a child in one group does not carry over to the others.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ReducedAreaSettings.DwellTime";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class ExternalModeSettings
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ExternalModeSettings";
                        public static string ToString() { return AsString; }

                        public static partial class LineIntegration
                        {
                            /// <summary>
                            /// Like its FullFrameSettings and ReducedAreaSettings counterparts,
                            /// this key ends in LineIntegration. Selecting by last segment alone
                            /// therefore returns four keys across Scanning, and the fifth segment
                            /// is what names the group.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ExternalModeSettings.LineIntegration";
                            public static string ToString() { return AsString; }
                        }

                        public static partial class ScanInterlacing
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ExternalModeSettings.ScanInterlacing";
                            public static string ToString() { return AsString; }
                        }

                        public static partial class DwellTime
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ExternalModeSettings.DwellTime";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class ScanMode
                    {
                        /// <summary>
                        /// ScanMode has one child, AvailableStates. Source.State further down has a
                        /// child of the same name, and the two keys differ from the fourth segment
                        /// onward, Scanning.ScanMode against Source.State.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ScanMode";
                        public static string ToString() { return AsString; }

                        public static partial class AvailableStates
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.ScanMode.AvailableStates";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class Resolutions
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.Resolutions";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class DwellTime
                    {
                        /// <summary>
                        /// Scanning.DwellTime has five segments, one fewer than the DwellTime keys
                        /// inside the settings classes. Here the fifth segment is DwellTime itself,
                        /// whereas in the settings-group keys the fifth segment names the group.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.DwellTime";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LineTime
                    {
                        /// <summary>
                        /// LineTime and FrameTime are plain leaves of Scanning, with no per-group
                        /// variants like those the settings classes give DwellTime.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.LineTime";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class FrameTime
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.FrameTime";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LineModeSettings
                    {
                        /// <summary>
                        /// LineModeSettings and SpotModeSettings each carry only a DwellTime child,
                        /// unlike the three settings groups above that also carry LineIntegration
                        /// and ScanInterlacing.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.LineModeSettings";
                        public static string ToString() { return AsString; }

                        public static partial class DwellTime
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.LineModeSettings.DwellTime";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class SpotModeSettings
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.SpotModeSettings";
                        public static string ToString() { return AsString; }

                        public static partial class DwellTime
                        {
                            public const string AsString = "Instrument.Beams.IonBeam.Scanning.SpotModeSettings.DwellTime";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class ExternalScanSyncWaitEnabled
                    {
                        /// <summary>
                        /// ExternalScanSyncWaitEnabled and ExternalScanSyncTriggerEnabled are the
                        /// last children of Scanning. Their keys share the text through
                        /// "ExternalScanSync" and part at the next word, so neither is a prefix of
                        /// the other.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ExternalScanSyncWaitEnabled";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ExternalScanSyncTriggerEnabled
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Scanning.ExternalScanSyncTriggerEnabled";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class Apertures
                {
                    /// <summary>
                    /// Apertures has three children, Available, Homed and Index, giving four keys
                    /// in this branch counting Apertures itself.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.Apertures";
                    public static string ToString() { return AsString; }

                    public static partial class Available
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Apertures.Available";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class Homed
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Apertures.Homed";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class Index
                    {
                        /// <summary>
                        /// Index is a class here, so Apertures.Index.AsString is the key string,
                        /// not a number; the class itself holds no numeric state.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Apertures.Index";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class BeamCurrent
                {
                    /// <summary>
                    /// BeamCurrent is a raw string prefix of the BeamCurrentIndex,
                    /// BeamCurrentMeasured and BeamCurrentsList keys declared near the end of this
                    /// class, although those are siblings, not children. A test for keys under
                    /// BeamCurrent must compare against BeamCurrent.AsString + ".", which none of
                    /// them start with.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.BeamCurrent";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamIsOn
                {
                    /// <summary>
                    /// BeamIsOn has two children whose keys read ...BeamIsOn.BeamIsOnHint and
                    /// ...BeamIsOn.BeamOnState. The repeated words are part of the class names and
                    /// must appear in the strings exactly as written.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.BeamIsOn";
                    public static string ToString() { return AsString; }

                    public static partial class BeamIsOnHint
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.BeamIsOn.BeamIsOnHint";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class BeamOnState
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.BeamIsOn.BeamOnState";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class BeamShift
                {
                    /// <summary>
                    /// BeamShift and MUIBeamShift are separate siblings with separate keys; only
                    /// BeamShift has a child, Connection.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.BeamShift";
                    public static string ToString() { return AsString; }

                    public static partial class Connection
                    {
                        /// <summary>
                        /// Connection's key is BeamShift.AsString followed by ".Connection". Both
                        /// parts are const, so that concatenation is itself a constant expression
                        /// equal to this string.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.BeamShift.Connection";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class BeamTiltAngle
                {
                    /// <summary>
                    /// Shares its leaf name with ElectronBeam.BeamTiltAngle; the two keys differ
                    /// only in the third segment, ElectronBeam against IonBeam.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.BeamTiltAngle";
                    public static string ToString() { return AsString; }
                }

                public static partial class Diameter
                {
                    public const string AsString = "Instrument.Beams.IonBeam.Diameter";
                    public static string ToString() { return AsString; }
                }

                public static partial class DirectAdjustments
                {
                    /// <summary>
                    /// DirectAdjustments holds nine children. Among them, StigmatorCos is a raw
                    /// prefix of StigmatorCosModulator and StigmatorCosModulatorAmplitude,
                    /// StigmatorSin is likewise a prefix of its two modulator keys, and L2Modulator
                    /// is a prefix of L2ModulatorAmplitude. Prefix tests on these keys therefore
                    /// need the trailing dot.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments";
                    public static string ToString() { return AsString; }

                    public static partial class L2Modulator
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.L2Modulator";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class L2ModulatorAmplitude
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.L2ModulatorAmplitude";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class QuadSteering
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.QuadSteering";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class StigmatorCosModulator
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.StigmatorCosModulator";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class StigmatorSinModulator
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.StigmatorSinModulator";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class StigmatorCos
                    {
                        /// <summary>
                        /// DirectAdjustments.StigmatorCos and the IonBeam-level StigmatorCos
                        /// further down are different classes with different keys, one segment
                        /// apart in depth. Inside DirectAdjustments, an unqualified StigmatorCos
                        /// resolves to this nested one.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.StigmatorCos";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class StigmatorCosModulatorAmplitude
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.StigmatorCosModulatorAmplitude";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class StigmatorSin
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.StigmatorSin";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class StigmatorSinModulatorAmplitude
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.DirectAdjustments.StigmatorSinModulatorAmplitude";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class EucentricWorkingDistance
                {
                    /// <summary>
                    /// EucentricWorkingDistance also exists under ElectronBeam; the key's third
                    /// segment decides which one is meant.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.EucentricWorkingDistance";
                    public static string ToString() { return AsString; }
                }

                public static partial class HalfOpeningAngle
                {
                    public const string AsString = "Instrument.Beams.IonBeam.HalfOpeningAngle";
                    public static string ToString() { return AsString; }
                }

                public static partial class HorizontalFieldWidth
                {
                    /// <summary>
                    /// HorizontalFieldWidth is a raw prefix of its next sibling,
                    /// HorizontalFieldWidth_CadNav, so a dot-terminated comparison is what
                    /// separates a child of this class from that sibling.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.HorizontalFieldWidth";
                    public static string ToString() { return AsString; }
                }

                public static partial class HorizontalFieldWidth_CadNav
                {
                    /// <summary>
                    /// The underscore stays in the key as written, so splitting this key on dots
                    /// yields HorizontalFieldWidth_CadNav as one segment.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.HorizontalFieldWidth_CadNav";
                    public static string ToString() { return AsString; }
                }

                public static partial class HV
                {
                    public const string AsString = "Instrument.Beams.IonBeam.HV";
                    public static string ToString() { return AsString; }
                }

                public static partial class IsBlanked
                {
                    public const string AsString = "Instrument.Beams.IonBeam.IsBlanked";
                    public static string ToString() { return AsString; }
                }

                public static partial class MUIBeamShift
                {
                    /// <summary>
                    /// MUIBeamShift, MUIStigmator and MUIWorkingDistance each sit beside a plain
                    /// BeamShift, Stigmator and WorkingDistance. In this code the pairs share
                    /// nothing but the IonBeam prefix of their keys.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.MUIBeamShift";
                    public static string ToString() { return AsString; }
                }

                public static partial class MUIStigmator
                {
                    public const string AsString = "Instrument.Beams.IonBeam.MUIStigmator";
                    public static string ToString() { return AsString; }
                }

                public static partial class MUIWorkingDistance
                {
                    /// <summary>
                    /// Unlike ElectronBeam.MUIWorkingDistance, this class declares an AsString of
                    /// its own and has no Continuous child.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.MUIWorkingDistance";
                    public static string ToString() { return AsString; }
                }

                public static partial class Options
                {
                    /// <summary>
                    /// Options groups six children, all beginning with Auto except
                    /// BeamBlankDuringMovesIsOn; every one of their keys starts with
                    /// Options.AsString followed by a dot.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.Options";
                    public static string ToString() { return AsString; }

                    public static partial class AutoPausedatasourcesWithHVOffIsOn
                    {
                        /// <summary>
                        /// The key copies the class name letter for letter, including the lowercase
                        /// "datasources" text, so a case-sensitive comparison against a differently
                        /// cased spelling would not match.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Options.AutoPausedatasourcesWithHVOffIsOn";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class AutoRestartFiltersWithBeamShiftChangeIsOn
                    {
                        /// <summary>
                        /// Three AutoRestartFilters keys follow one another and differ only after
                        /// "With": BeamShiftChange, FOVChange and ScanRotationChange.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Options.AutoRestartFiltersWithBeamShiftChangeIsOn";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class AutoRestartFiltersWithFOVChangeIsOn
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Options.AutoRestartFiltersWithFOVChangeIsOn";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class AutoRestartFiltersWithScanRotationChangeIsOn
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Options.AutoRestartFiltersWithScanRotationChangeIsOn";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class AutoSwitchOffAveragingWithStageMoving
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Options.AutoSwitchOffAveragingWithStageMoving";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class BeamBlankDuringMovesIsOn
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Options.BeamBlankDuringMovesIsOn";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class PixelRatioWidthOverHeight
                {
                    public const string AsString = "Instrument.Beams.IonBeam.PixelRatioWidthOverHeight";
                    public static string ToString() { return AsString; }
                }

                public static partial class ScanFieldAspect
                {
                    /// <summary>
                    /// PixelRatioWidthOverHeight, ScanFieldAspect and ScanRotation are leaves with
                    /// no nested classes, so each yields a single key.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.ScanFieldAspect";
                    public static string ToString() { return AsString; }
                }

                public static partial class ScanRotation
                {
                    public const string AsString = "Instrument.Beams.IonBeam.ScanRotation";
                    public static string ToString() { return AsString; }
                }

                public static partial class Source
                {
                    /// <summary>
                    /// Source has 27 direct children, and State and Heat each add one more, so
                    /// Source.AsString plus a dot prefixes 29 keys.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.Source";
                    public static string ToString() { return AsString; }

                    public static partial class AutoStartup
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.AutoStartup";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class EmissionCurrent
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.EmissionCurrent";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ExpectedLifetimeLeft
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.ExpectedLifetimeLeft";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class IsBroken
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.IsBroken";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LensC2Voltage
                    {
                        /// <summary>
                        /// LensC2Voltage is declared here, apart from the other lens keys
                        /// LensC0Current through LensC2Current further down. Declaration order has
                        /// no effect on the keys, which depend only on nesting.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Source.LensC2Voltage";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class OperatingTime
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.OperatingTime";
                        /// <summary>
                        /// OperatingTime is a raw prefix of OperatingTimeSinceLastHeat, declared
                        /// later in Source. The two are siblings, so only a dot-terminated prefix
                        /// keeps them apart.
                        /// </summary>
                        public static string ToString() { return AsString; }
                    }

                    public static partial class State
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.State";
                        public static string ToString() { return AsString; }

                        public static partial class AvailableStates
                        {
                            /// <summary>
                            /// Written unqualified inside State, AvailableStates resolves to this
                            /// class; inside Scanning.ScanMode the same name resolves to that
                            /// class's own child instead.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.IonBeam.Source.State.AvailableStates";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class Heat
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.Heat";
                        public static string ToString() { return AsString; }

                        public static partial class ShowHeatAlert
                        {
                            /// <summary>
                            /// ShowHeatAlert is Heat's only child. TimeSinceLastHeat and
                            /// OperatingTimeSinceLastHeat merely end with the same word; they are
                            /// siblings of Heat and not under it.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.IonBeam.Source.Heat.ShowHeatAlert";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class InstalledNew
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.InstalledNew";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class OperatingTimeSinceLastHeat
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.OperatingTimeSinceLastHeat";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class TimeSinceLastHeat
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.TimeSinceLastHeat";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class SuppressorVoltage
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.SuppressorVoltage";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class SourceDisruption
                    {
                        /// <summary>
                        /// SourceDisruption repeats the parent name inside the leaf, giving
                        /// ...Source.SourceDisruption. The word Source occurs twice in the key, so
                        /// splitting on dots, not searching for the word, is what finds the
                        /// segment.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Source.SourceDisruption";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class AcceleratorVoltage
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.AcceleratorVoltage";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class AutoIdleControl
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.AutoIdleControl";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ExtractorCurrent
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.ExtractorCurrent";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ExtractorVoltage
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.ExtractorVoltage";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class GasSwitchingState
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.GasSwitchingState";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LensC0Current
                    {
                        /// <summary>
                        /// LensC0Current through LensC2Current pair a Current and a Voltage key for
                        /// each of C0, C1 and C2, six keys in all counting LensC2Voltage above.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Source.LensC0Current";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LensC0Voltage
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.LensC0Voltage";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LensC1Current
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.LensC1Current";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LensC1Voltage
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.LensC1Voltage";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class LensC2Current
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.LensC2Current";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class PlasmaGas
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.PlasmaGas";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class RemainingTimeToSwitchGas
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.RemainingTimeToSwitchGas";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class SafetyStatus
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.Source.SafetyStatus";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class GasPressure
                    {
                        /// <summary>
                        /// PlasmaGas, GasSwitchingState, RemainingTimeToSwitchGas and GasPressure
                        /// all contain the word Gas but are independent leaves of Source, not a
                        /// sub-branch; no key has a Gas segment of its own.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.IonBeam.Source.GasPressure";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class Stigmator
                {
                    /// <summary>
                    /// IonBeam.Stigmator is a raw prefix of the IonBeam-level StigmatorCos and
                    /// StigmatorSin keys below, which are its siblings. It declares no nested
                    /// classes, so a dot-terminated prefix test against it matches nothing in this
                    /// tree.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.Stigmator";
                    public static string ToString() { return AsString; }
                }

                public static partial class WorkingDistance
                {
                    /// <summary>
                    /// WorkingDistance is a raw prefix of WorkingDistance_CadNav, in the same way
                    /// that HorizontalFieldWidth is a prefix of its _CadNav sibling.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.WorkingDistance";
                    public static string ToString() { return AsString; }
                }

                public static partial class WorkingDistance_CadNav
                {
                    public const string AsString = "Instrument.Beams.IonBeam.WorkingDistance_CadNav";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamDeceleration
                {
                    /// <summary>
                    /// IonBeam.BeamDeceleration holds only LandingEnergy, whose key differs from
                    /// ElectronBeam.BeamDeceleration.LandingEnergy only in the third segment.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.BeamDeceleration";
                    public static string ToString() { return AsString; }

                    public static partial class LandingEnergy
                    {
                        public const string AsString = "Instrument.Beams.IonBeam.BeamDeceleration.LandingEnergy";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class BeamCurrentIndex
                {
                    public const string AsString = "Instrument.Beams.IonBeam.BeamCurrentIndex";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamCurrentMeasured
                {
                    public const string AsString = "Instrument.Beams.IonBeam.BeamCurrentMeasured";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamCurrentsList
                {
                    public const string AsString = "Instrument.Beams.IonBeam.BeamCurrentsList";
                    public static string ToString() { return AsString; }
                }

                public static partial class Pos
                {
                    public const string AsString = "Instrument.Beams.IonBeam.Pos";
                    public static string ToString() { return AsString; }
                }

                public static partial class StigmatorCos
                {
                    /// <summary>
                    /// This StigmatorCos key has four segments, against the five of
                    /// DirectAdjustments.StigmatorCos.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.StigmatorCos";
                    public static string ToString() { return AsString; }
                }

                public static partial class StigmatorSin
                {
                    public const string AsString = "Instrument.Beams.IonBeam.StigmatorSin";
                    public static string ToString() { return AsString; }
                }

                public static partial class StigWobblerXAmplitude
                {
                    /// <summary>
                    /// The X and Y wobbler classes come as Amplitude and IsOn pairs, four leaves
                    /// whose keys differ only after "StigWobbler". Stigmator.AsString is not a raw
                    /// prefix of them, since the text parts after "Stig".
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.StigWobblerXAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static partial class StigWobblerXIsOn
                {
                    public const string AsString = "Instrument.Beams.IonBeam.StigWobblerXIsOn";
                    public static string ToString() { return AsString; }
                }

                public static partial class StigWobblerYAmplitude
                {
                    public const string AsString = "Instrument.Beams.IonBeam.StigWobblerYAmplitude";
                    public static string ToString() { return AsString; }
                }

                public static partial class StigWobblerYIsOn
                {
                    public const string AsString = "Instrument.Beams.IonBeam.StigWobblerYIsOn";
                    public static string ToString() { return AsString; }
                }

                public static partial class FocusStabilizationEnabled
                {
                    public const string AsString = "Instrument.Beams.IonBeam.FocusStabilizationEnabled";
                    public static string ToString() { return AsString; }
                }

                public static partial class ApplyFocusStabilization
                {
                    /// <summary>
                    /// FocusStabilizationEnabled, ApplyFocusStabilization and
                    /// ClearFocusStabilization are three separate leaves, and their keys share no
                    /// segment beyond the IonBeam root.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.ApplyFocusStabilization";
                    public static string ToString() { return AsString; }
                }

                public static partial class ClearFocusStabilization
                {
                    public const string AsString = "Instrument.Beams.IonBeam.ClearFocusStabilization";
                    public static string ToString() { return AsString; }
                }

                public static partial class DynamicFocusAngle
                {
                    /// <summary>
                    /// DynamicFocusAngle, DynamicFocusEnabled and DynamicFocusIsOn, declared
                    /// further down, are three separate leaves. ElectronBeam declares
                    /// DynamicFocusIsValid instead, a different name, so no key in this group
                    /// repeats across the two beams.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.DynamicFocusAngle";
                    public static string ToString() { return AsString; }
                }

                public static partial class DynamicFocusEnabled
                {
                    public const string AsString = "Instrument.Beams.IonBeam.DynamicFocusEnabled";
                    public static string ToString() { return AsString; }
                }

                public static partial class ColumnControl
                {
                    public const string AsString = "Instrument.Beams.IonBeam.ColumnControl";
                    public static string ToString() { return AsString; }
                }

                public static partial class ATubeVoltage
                {
                    /// <summary>
                    /// ElectronBeam.ATubeVoltage has the same leaf name; the third segment
                    /// separates the two keys.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.IonBeam.ATubeVoltage";
                    public static string ToString() { return AsString; }
                }

                public static partial class IsAutoBeamOffAllowed
                {
                    public const string AsString = "Instrument.Beams.IonBeam.IsAutoBeamOffAllowed";
                    public static string ToString() { return AsString; }
                }

                public static partial class FastMillMode
                {
                    public const string AsString = "Instrument.Beams.IonBeam.FastMillMode";
                    public static string ToString() { return AsString; }
                }

                public static partial class DynamicFocusIsOn
                {
                    public const string AsString = "Instrument.Beams.IonBeam.DynamicFocusIsOn";
                    public static string ToString() { return AsString; }
                }

                public static partial class HorizontalFeaturePlacing
                {
                    public const string AsString = "Instrument.Beams.IonBeam.HorizontalFeaturePlacing";
                    /// <summary>
                    /// HorizontalFeaturePlacing is the last key in IonBeam. It shares the word
                    /// Horizontal with HorizontalFieldWidth but diverges at the next letter, so it
                    /// falls outside any prefix test built on that key.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }
            }
        }
    }
}
