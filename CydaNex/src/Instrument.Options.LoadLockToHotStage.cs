/*
 * Holds a tree of nested static classes that act as string keys for instrument options, with no
 * state and no logic beyond returning constants. Each class declares a constant, AsString, whose
 * text is "Instrument.Options." followed by the dotted path of nested class names down to that
 * class, so `Instrument.Options.Slicer.Knife.AsString` is "Instrument.Options.Slicer.Knife". Each
 * class also declares a static ToString() that returns the same constant. Several classes are
 * partial, so other files can add keys to them. When a key is added or a class is moved, its
 * string has to be changed to match the new path by hand, because nothing derives it.
 */
namespace CydaNex
{
    public static partial class Instrument 
    {
        public static partial class Options
        {
            public static partial class LoadLock
            {
                public static partial class Recovery
                {
                    public static partial class ManualActions
                    {
                        /// <summary>
                        /// ManualActions, Recovery and LoadLock declare no AsString of their own in
                        /// this file, so they only group their children. Keys under ManualActions
                        /// carry the extra ".ManualActions." segment. This key spells "Loadlock"
                        /// with a lowercase second l while its siblings use "LoadLock". An ordinal
                        /// comparison treats the two spellings as different keys.
                        /// </summary>
                        public static class VentLoadlock
                        {
                            /// <summary>
                            /// This is a const, so the C# compiler copies its value into every
                            /// calling assembly. After the text changes, those assemblies must be
                            /// rebuilt or they keep the old key. Being a constant, it can also be
                            /// used where compile-time values are required, such as case labels and
                            /// attribute arguments.
                            /// </summary>
                            public const string AsString = "Instrument.Options.LoadLock.Recovery.ManualActions.VentLoadlock";
                            /// <summary>
                            /// The method is static and is called on the type name, as
                            /// VentLoadlock.ToString(). It returns the constant unchanged. It is
                            /// not an override of object.ToString, since a static class has no
                            /// instances. Every class in this file repeats the same one-line
                            /// pattern.
                            /// </summary>
                            public static string ToString() => AsString;
                        }
                        /// <summary>
                        /// This class has the same name as Recovery.VentMainChamber further down,
                        /// but its key includes ".ManualActions.". The two strings are distinct and
                        /// refer to separate options.
                        /// </summary>
                        public static class VentMainChamber
                        {
                            public const string AsString = "Instrument.Options.LoadLock.Recovery.ManualActions.VentMainChamber";
                            public static string ToString() => AsString;
                        }
                    }

                    /// <summary>
                    /// Keys declared directly under Recovery have no ManualActions segment. They
                    /// follow the form "Instrument.Options.LoadLock.Recovery.&lt;Name&gt;".
                    /// </summary>
                    public static class RecoverLoad
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.RecoverLoad";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// RecoverUnload sits beside RecoverLoad rather than under it, so neither key
                    /// is a prefix of the other.
                    /// </summary>
                    public static class RecoverUnload
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.RecoverUnload";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// This key and RecoverClamp below are separate sibling keys with no shared
                    /// parent key other than the Recovery path.
                    /// </summary>
                    public static class RecoverArm
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.RecoverArm";
                        public static string ToString() => AsString;
                    }

                    public static class RecoverClamp
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.RecoverClamp";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// Severity2 and Severity3 are two independent keys that differ only in their
                    /// last character. Code that builds one from a number would need to produce
                    /// exactly this text.
                    /// </summary>
                    public static class VentLoadLockSeverity2
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.VentLoadLockSeverity2";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// This key has the same form as VentLoadLockSeverity2, ending in 3 instead of
                    /// 2. The "LoadLock" spelling here differs in case from
                    /// ManualActions.VentLoadlock.
                    /// </summary>
                    public static class VentLoadLockSeverity3
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.VentLoadLockSeverity3";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// The key "Instrument.Options.LoadLock.Recovery.VentMainChamber" does not
                    /// contain ".ManualActions.". It therefore never equals
                    /// ManualActions.VentMainChamber.AsString, even though the class names match.
                    /// </summary>
                    public static class VentMainChamber
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.VentMainChamber";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// SlowlyUnclamp and SlowlyRetractArm are separate keys from RecoverClamp and
                    /// RecoverArm. No key in this group is derived from another.
                    /// </summary>
                    public static class SlowlyUnclamp
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.SlowlyUnclamp";
                        public static string ToString() => AsString;
                    }

                    public static class SlowlyRetractArm
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.SlowlyRetractArm";
                        public static string ToString() => AsString;
                    }

                    /// <summary>
                    /// This is the last key in the Recovery group. Its text keeps the uppercase
                    /// letters of the class name as written.
                    /// </summary>
                    public static class CloseCLV
                    {
                        public const string AsString = "Instrument.Options.LoadLock.Recovery.CloseCLV";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// The classes from here to the end of LoadLock sit outside Recovery. Their keys
                /// have the form "Instrument.Options.LoadLock.&lt;Name&gt;" with no Recovery
                /// segment.
                /// </summary>
                public static class LidState
                {
                    public const string AsString = "Instrument.Options.LoadLock.LidState";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// OpenLid and CloseLid are two separate keys, not one key with a parameter.
                /// </summary>
                public static class OpenLid
                {
                    public const string AsString = "Instrument.Options.LoadLock.OpenLid";
                    public static string ToString() => AsString;
                }

                public static class CloseLid
                {
                    public const string AsString = "Instrument.Options.LoadLock.CloseLid";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// This key and DeflateLeveling are separate entries. Neither string is a prefix of
                /// the other, so a StartsWith test on one never matches the other.
                /// </summary>
                public static class IsLevelingDeflated
                {
                    public const string AsString = "Instrument.Options.LoadLock.IsLevelingDeflated";
                    public static string ToString() => AsString;
                }

                public static class DeflateLeveling
                {
                    public const string AsString = "Instrument.Options.LoadLock.DeflateLeveling";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// Manipulator has a key of its own and also encloses child keys. The parent string is
            /// a prefix of every child string, so a plain StartsWith test on
            /// "Instrument.Options.Manipulator" matches the whole group.
            /// </summary>
            public static class Manipulator
            {
                public const string AsString = "Instrument.Options.Manipulator";
                public static string ToString() => AsString;

                /// <summary>
                /// Keys from here through RotationAxisPresent follow
                /// "Instrument.Options.Manipulator.&lt;Name&gt;" exactly.
                /// </summary>
                public static class CanMove
                {
                    public const string AsString = "Instrument.Options.Manipulator.CanMove";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// RotationAxisAvailable and RotationAxisPresent, further down, are two distinct
                /// keys. They share the text "RotationAxis", but neither full string is a prefix of
                /// the other.
                /// </summary>
                public static class RotationAxisAvailable
                {
                    public const string AsString = "Instrument.Options.Manipulator.RotationAxisAvailable";
                    public static string ToString() => AsString;
                }

                public static class PreciseMovesEnabled
                {
                    public const string AsString = "Instrument.Options.Manipulator.PreciseMovesEnabled";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// MovementPrecision and PreciseMovesEnabled are independent keys whose names share
                /// no common path segment beyond Manipulator.
                /// </summary>
                public static class MovementPrecision
                {
                    public const string AsString = "Instrument.Options.Manipulator.MovementPrecision";
                    public static string ToString() => AsString;
                }

                public static class LowerLimitOfSpeed
                {
                    public const string AsString = "Instrument.Options.Manipulator.LowerLimitOfSpeed";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// PitchDeg, RollDeg and YawDeg are three separate keys, one per angle name. Each
                /// must be looked up on its own.
                /// </summary>
                public static class PitchDeg
                {
                    public const string AsString = "Instrument.Options.Manipulator.PitchDeg";
                    public static string ToString() => AsString;
                }

                public static class RollDeg
                {
                    public const string AsString = "Instrument.Options.Manipulator.RollDeg";
                    public static string ToString() => AsString;
                }

                public static class YawDeg
                {
                    public const string AsString = "Instrument.Options.Manipulator.YawDeg";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// This key has no children in this file.
                /// </summary>
                public static class CompensateRotation
                {
                    public const string AsString = "Instrument.Options.Manipulator.CompensateRotation";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Although it appears after CompensateRotation, this is the second rotation-axis
                /// key. It returns "…RotationAxisPresent", not "…RotationAxisAvailable".
                /// </summary>
                public static class RotationAxisPresent
                {
                    public const string AsString = "Instrument.Options.Manipulator.RotationAxisPresent";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// CleanConnect and Quickloader declare several children with the same names:
            /// IsGateSafe, HolderIsEnteringToChamber, Pump and Vent, each with Hint under the last
            /// two. Their keys differ only in the segment after "Options.", so the enclosing class
            /// chosen decides which option is named.
            /// </summary>
            public static class CleanConnect
            {
                public const string AsString = "Instrument.Options.CleanConnect";
                public static string ToString() => AsString;

                /// <summary>
                /// This key reads "Instrument.Options.CleanConnect.IsGateSafe". It is never equal
                /// to Quickloader.IsGateSafe.AsString.
                /// </summary>
                public static class IsGateSafe
                {
                    public const string AsString = "Instrument.Options.CleanConnect.IsGateSafe";
                    public static string ToString() => AsString;
                }

                public static class HolderIsEnteringToChamber
                {
                    public const string AsString = "Instrument.Options.CleanConnect.HolderIsEnteringToChamber";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// A nested Hint class builds its key as the parent key plus ".Hint". For example,
                /// "Instrument.Options.CleanConnect.Pump" becomes
                /// "Instrument.Options.CleanConnect.Pump.Hint". The same pattern recurs throughout
                /// the file. Because of it, a StartsWith test on the Pump key also matches its Hint
                /// key.
                /// </summary>
                public static class Pump
                {
                    public const string AsString = "Instrument.Options.CleanConnect.Pump";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Pump.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// This key repeats "CleanConnect" inside its last segment, giving
                /// "Instrument.Options.CleanConnect.PurgePumpingLineCleanConnect". Its Hint key
                /// appends ".Hint" to that whole string.
                /// </summary>
                public static class PurgePumpingLineCleanConnect
                {
                    public const string AsString = "Instrument.Options.CleanConnect.PurgePumpingLineCleanConnect";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.PurgePumpingLineCleanConnect.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// The interrupt key is a sibling, not a child, of PurgePumpingLineCleanConnect. It
                /// has no Hint class in this file.
                /// </summary>
                public static class InterruptPurgePumpingLineCleanConnect
                {
                    public const string AsString = "Instrument.Options.CleanConnect.InterruptPurgePumpingLineCleanConnect";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// This key has the same form as the pumping-line purge key, with Venting in place
                /// of Pumping. It has its own Hint.
                /// </summary>
                public static class PurgeVentingLineCleanConnect
                {
                    public const string AsString = "Instrument.Options.CleanConnect.PurgeVentingLineCleanConnect";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.PurgeVentingLineCleanConnect.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// CleanConnect.Vent and its Hint differ from the Quickloader.Vent keys only in the
                /// second path segment.
                /// </summary>
                public static class Vent
                {
                    public const string AsString = "Instrument.Options.CleanConnect.Vent";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Vent.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// ValveOpenRequest has no children in this file.
                /// </summary>
                public static class ValveOpenRequest
                {
                    public const string AsString = "Instrument.Options.CleanConnect.ValveOpenRequest";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Flushing has its own key and nests to three levels.
                /// Flushing.Mode.AvailableStates yields
                /// "Instrument.Options.CleanConnect.Flushing.Mode.AvailableStates", and each
                /// level's key is a prefix of the next.
                /// </summary>
                public static class Flushing
                {
                    public const string AsString = "Instrument.Options.CleanConnect.Flushing";
                    public static string ToString() => AsString;
                    public static class Mode
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.Mode";
                        public static string ToString() => AsString;
                        public static class AvailableStates
                        {
                            public const string AsString = "Instrument.Options.CleanConnect.Flushing.Mode.AvailableStates";
                            public static string ToString() => AsString;
                        }
                    }
                    /// <summary>
                    /// The three Auto* keys and the three Custom* keys below form two parallel sets
                    /// under Flushing. A name differs between the sets only by its Auto or Custom
                    /// prefix, so both sets must be edited together to stay parallel.
                    /// </summary>
                    public static class AutoNumberOfCycles
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.AutoNumberOfCycles";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// AutoLowerPressure and AutoUpperPressure are separate keys. Neither is a
                    /// prefix of the other.
                    /// </summary>
                    public static class AutoLowerPressure
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.AutoLowerPressure";
                        public static string ToString() => AsString;
                    }
                    public static class AutoUpperPressure
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.AutoUpperPressure";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// The Custom* keys mirror the Auto* keys above, so
                    /// "…Flushing.CustomNumberOfCycles" matches "…Flushing.AutoNumberOfCycles"
                    /// except for that prefix.
                    /// </summary>
                    public static class CustomNumberOfCycles
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.CustomNumberOfCycles";
                        public static string ToString() => AsString;
                    }
                    public static class CustomLowerPressure
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.CustomLowerPressure";
                        public static string ToString() => AsString;
                    }
                    public static class CustomUpperPressure
                    {
                        public const string AsString = "Instrument.Options.CleanConnect.Flushing.CustomUpperPressure";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// The purge-time keys are direct children of CleanConnect, not of the purge action
                /// classes. The key is "Instrument.Options.CleanConnect.PurgePumpingLineTime", not
                /// an extension of "…PurgePumpingLineCleanConnect".
                /// </summary>
                public static class PurgePumpingLineTime
                {
                    public const string AsString = "Instrument.Options.CleanConnect.PurgePumpingLineTime";
                    public static string ToString() => AsString;
                }
                
                /// <summary>
                /// This key mirrors PurgePumpingLineTime for the venting line and is also a direct
                /// child of CleanConnect.
                /// </summary>
                public static class PurgeVentingLineTime
                {
                    public const string AsString = "Instrument.Options.CleanConnect.PurgeVentingLineTime";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// Quickloader has a key of its own and four children whose names repeat those of
            /// CleanConnect. The children's keys start with "Instrument.Options.Quickloader.".
            /// </summary>
            public static class Quickloader
            {
                public const string AsString = "Instrument.Options.Quickloader";
                public static string ToString() => AsString;

                /// <summary>
                /// The Quickloader keys from here down differ from their CleanConnect namesakes
                /// only in the second path segment.
                /// </summary>
                public static class IsGateSafe
                {
                    public const string AsString = "Instrument.Options.Quickloader.IsGateSafe";
                    public static string ToString() => AsString;
                }

                public static class HolderIsEnteringToChamber
                {
                    public const string AsString = "Instrument.Options.Quickloader.HolderIsEnteringToChamber";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// This gives "Instrument.Options.Quickloader.Pump", and its Hint appends ".Hint"
                /// to that string.
                /// </summary>
                public static class Pump
                {
                    public const string AsString = "Instrument.Options.Quickloader.Pump";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.Quickloader.Pump.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Quickloader.Vent follows the same Hint pattern as Quickloader.Pump.
                /// </summary>
                public static class Vent
                {
                    public const string AsString = "Instrument.Options.Quickloader.Vent";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.Quickloader.Vent.Hint";
                        public static string ToString() => AsString;
                    }
                }
            }

            /// <summary>
            /// In this group, the action keys Insert and Retract each carry a Hint, while State
            /// does not.
            /// </summary>
            public static class BottomPixelatedDetector
            {
                public const string AsString = "Instrument.Options.BottomPixelatedDetector";
                public static string ToString() => AsString;

                /// <summary>
                /// The Hint key here is "Instrument.Options.BottomPixelatedDetector.Insert.Hint".
                /// </summary>
                public static class Insert
                {
                    public const string AsString = "Instrument.Options.BottomPixelatedDetector.Insert";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.BottomPixelatedDetector.Insert.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Retract follows the same pattern as Insert, with its own Hint.
                /// </summary>
                public static class Retract
                {
                    public const string AsString = "Instrument.Options.BottomPixelatedDetector.Retract";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.BottomPixelatedDetector.Retract.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// State has no children in this file.
                /// </summary>
                public static class State
                {
                    public const string AsString = "Instrument.Options.BottomPixelatedDetector.State";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// EColumnShutter has its own key and a single child in this file.
            /// </summary>
            public static class EColumnShutter
            {
                public const string AsString = "Instrument.Options.EColumnShutter";
                public static string ToString() => AsString;

                public static class IsAutomaticModeOn
                {
                    public const string AsString = "Instrument.Options.EColumnShutter.IsAutomaticModeOn";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// Slicer has its own key and nine child keys, none of which nest further.
            /// </summary>
            public static class Slicer
            {
                public const string AsString = "Instrument.Options.Slicer";
                public static string ToString() => AsString;

                /// <summary>
                /// Knife and Feed are sibling keys directly under Slicer.
                /// </summary>
                public static class Knife
                {
                    public const string AsString = "Instrument.Options.Slicer.Knife";
                    public static string ToString() => AsString;
                }

                public static class Feed
                {
                    public const string AsString = "Instrument.Options.Slicer.Feed";
                    public static string ToString() => AsString;
                }

                public static class EnableReplacementMode
                {
                    public const string AsString = "Instrument.Options.Slicer.EnableReplacementMode";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// This key is "Instrument.Options.Slicer.IsMicrotomePresent".
                /// Microtome.IsMicrotomePresent further down has a different string, so the two
                /// never compare equal.
                /// </summary>
                public static class IsMicrotomePresent
                {
                    public const string AsString = "Instrument.Options.Slicer.IsMicrotomePresent";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Initialize and SlicerState are separate keys directly under Slicer.
                /// </summary>
                public static class Initialize
                {
                    public const string AsString = "Instrument.Options.Slicer.Initialize";
                    public static string ToString() => AsString;
                }

                public static class SlicerState
                {
                    public const string AsString = "Instrument.Options.Slicer.SlicerState";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// The SlicerCamera* keys repeat "Slicer" inside their last segment, giving for
                /// example "Instrument.Options.Slicer.SlicerCameraRingLightIsOn".
                /// </summary>
                public static class SlicerCameraRingLightIsOn
                {
                    public const string AsString = "Instrument.Options.Slicer.SlicerCameraRingLightIsOn";
                    public static string ToString() => AsString;
                }

                public static class SlicerCameraAutoExpositureSwitch
                {
                    public const string AsString = "Instrument.Options.Slicer.SlicerCameraAutoExpositureSwitch";
                    public static string ToString() => AsString;
                }

                public static class SlicerCameraAutoExposureValue
                {
                    public const string AsString = "Instrument.Options.Slicer.SlicerCameraAutoExposureValue";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// Microtome holds one child whose name repeats Slicer.IsMicrotomePresent, under a
            /// different prefix.
            /// </summary>
            public static class Microtome
            {
                public const string AsString = "Instrument.Options.Microtome";
                public static string ToString() => AsString;

                public static class IsMicrotomePresent
                {
                    public const string AsString = "Instrument.Options.Microtome.IsMicrotomePresent";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// SputterCoater pairs Start with Stop and Prepare with Unprepare. Only Start and
            /// Prepare carry a Hint class in this file.
            /// </summary>
            public static class SputterCoater
            {
                public const string AsString = "Instrument.Options.SputterCoater";
                public static string ToString() => AsString;

                public static class Start
                {
                    public const string AsString = "Instrument.Options.SputterCoater.Start";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.Start.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Stop has no Hint, unlike Start, so "Instrument.Options.SputterCoater.Stop.Hint"
                /// is not a key declared here.
                /// </summary>
                public static class Stop
                {
                    public const string AsString = "Instrument.Options.SputterCoater.Stop";
                    public static string ToString() => AsString;
                }

                public static class Prepare
                {
                    public const string AsString = "Instrument.Options.SputterCoater.Prepare";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.Prepare.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Unprepare likewise has no Hint, unlike Prepare.
                /// </summary>
                public static class Unprepare
                {
                    public const string AsString = "Instrument.Options.SputterCoater.Unprepare";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// The status keys from here down are plain children of SputterCoater with no Hint.
                /// </summary>
                public static class SputterCoatingInProgress
                {
                    public const string AsString = "Instrument.Options.SputterCoater.SputterCoatingInProgress";
                    public static string ToString() => AsString;
                }

                public static class IsInserted
                {
                    public const string AsString = "Instrument.Options.SputterCoater.IsInserted";
                    public static string ToString() => AsString;
                }

                public static class IsConnected
                {
                    public const string AsString = "Instrument.Options.SputterCoater.IsConnected";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// This nested group has its own key and five children. Its Target and Actual keys
                /// come in pairs for voltage and current, plus a Runtime key.
                /// </summary>
                public static class SpellmanPowerSupply
                {
                    public const string AsString = "Instrument.Options.SputterCoater.SpellmanPowerSupply";
                    public static string ToString() => AsString;
                    /// <summary>
                    /// VoltageTarget and VoltageActual differ only in their last word. Both are
                    /// children of the group key above.
                    /// </summary>
                    public static class VoltageTarget
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.SpellmanPowerSupply.VoltageTarget";
                        public static string ToString() => AsString;
                    }
                    public static class VoltageActual
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.SpellmanPowerSupply.VoltageActual";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// CurrentTarget and CurrentActual follow the same Target/Actual pairing as the
                    /// voltage keys.
                    /// </summary>
                    public static class CurrentTarget
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.SpellmanPowerSupply.CurrentTarget";
                        public static string ToString() => AsString;
                    }
                    public static class CurrentActual
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.SpellmanPowerSupply.CurrentActual";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// Runtime is the only child of the group that is not part of a Target/Actual
                    /// pair.
                    /// </summary>
                    public static class Runtime
                    {
                        public const string AsString = "Instrument.Options.SputterCoater.SpellmanPowerSupply.Runtime";
                        public static string ToString() => AsString;
                    }
                }
            }

            /// <summary>
            /// In this group, InsertToStandard, InsertToInLens and Retract each carry a Hint, while
            /// State does not.
            /// </summary>
            public static class STEM4
            {
                public const string AsString = "Instrument.Options.STEM4";
                public static string ToString() => AsString;

                /// <summary>
                /// The Hint key here is "Instrument.Options.STEM4.InsertToStandard.Hint".
                /// </summary>
                public static class InsertToStandard
                {
                    public const string AsString = "Instrument.Options.STEM4.InsertToStandard";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.STEM4.InsertToStandard.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// InsertToInLens follows the same pattern as InsertToStandard, with its own Hint.
                /// </summary>
                public static class InsertToInLens
                {
                    public const string AsString = "Instrument.Options.STEM4.InsertToInLens";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.STEM4.InsertToInLens.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// Retract here has a key distinct from BottomPixelatedDetector.Retract, though
                /// both classes are named Retract.
                /// </summary>
                public static class Retract
                {
                    public const string AsString = "Instrument.Options.STEM4.Retract";
                    public static string ToString() => AsString;
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.STEM4.Retract.Hint";
                        public static string ToString() => AsString;
                    }
                }

                public static class State
                {
                    public const string AsString = "Instrument.Options.STEM4.State";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// The key "Instrument.Options.HotStage", declared further down, is a textual prefix of
            /// "Instrument.Options.HotStageMEMS". A StartsWith test on the HotStage key therefore
            /// also matches every key in this group. Testing against "Instrument.Options.HotStage."
            /// with the trailing dot avoids that.
            /// </summary>
            public static class HotStageMEMS
            {
                public const string AsString = "Instrument.Options.HotStageMEMS";
                public static string ToString() => AsString;

                /// <summary>
                /// HotStageMEMS, ColdStage and HotStage each declare a Name key, and the three
                /// strings differ in their second segment.
                /// </summary>
                public static class Name
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.Name";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// State has two children. AvailableStates appends ".AvailableStates" and Hint
                /// appends ".Hint" to "Instrument.Options.HotStageMEMS.State".
                /// </summary>
                public static class State
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.State";
                    public static string ToString() => AsString;
                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.State.AvailableStates";
                        public static string ToString() => AsString;
                    }
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.State.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// ControlMode has an AvailableStates child but no Hint.
                /// </summary>
                public static class ControlMode
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.ControlMode";
                    public static string ToString() => AsString;
                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.ControlMode.AvailableStates";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// "Instrument.Options.HotStageMEMS.Temperature" is a prefix both of its IsValid
                /// child and of the unrelated "…HotStageMEMS.TemperatureProfile" keys. Prefix
                /// matching on this key therefore also catches the profile keys unless a trailing
                /// dot is added.
                /// </summary>
                public static class Temperature
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.Temperature";
                    public static string ToString() => AsString;
                    public static class IsValid
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.Temperature.IsValid";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// RampSpeed, SampleBias, PulseDuration and Voltage are plain leaf keys directly
                /// under HotStageMEMS.
                /// </summary>
                public static class RampSpeed
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.RampSpeed";
                    public static string ToString() => AsString;
                }

                public static class SampleBias
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.SampleBias";
                    public static string ToString() => AsString;
                }

                public static class PulseDuration
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.PulseDuration";
                    public static string ToString() => AsString;
                }

                public static class Voltage
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.Voltage";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// "…HotStageMEMS.SampleResistance" is a textual prefix of
                /// "…HotStageMEMS.SampleResistanceMeasurement", which is a sibling and not a child.
                /// The same caution about prefix tests applies here as for Temperature.
                /// </summary>
                public static class SampleResistance
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.SampleResistance";
                    public static string ToString() => AsString;
                    public static class IsValid
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.SampleResistance.IsValid";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// This key is not nested under SampleResistance, despite sharing its leading text.
                /// </summary>
                public static class SampleResistanceMeasurement
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.SampleResistanceMeasurement";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// Power is a plain leaf key. ColdStage declares a Power key with a different
                /// string.
                /// </summary>
                public static class Power
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.Power";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// TemperatureProfile has eight child keys. ColdStage.TemperatureProfile declares
                /// the same eight names, and the two sets differ only in the second path segment.
                /// </summary>
                public static class TemperatureProfile
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile";
                    public static string ToString() => AsString;
                    public static class ValueLimits
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.ValueLimits";
                        public static string ToString() => AsString;
                    }
                    public static class TimeLimits
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.TimeLimits";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// ActivePoint is a textual prefix of its sibling ActivePointWaiting. For
                    /// example, "…TemperatureProfile.ActivePoint" starts
                    /// "…TemperatureProfile.ActivePointWaiting".
                    /// </summary>
                    public static class ActivePoint
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.ActivePoint";
                        public static string ToString() => AsString;
                    }
                    public static class ActivePointWaiting
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.ActivePointWaiting";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// The profile's control keys (Repeat, PauseKeepingValue, Continue and
                    /// GoToNextPoint) are siblings of the limit and point keys, all directly under
                    /// TemperatureProfile.
                    /// </summary>
                    public static class Repeat
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.Repeat";
                        public static string ToString() => AsString;
                    }
                    public static class PauseKeepingValue
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.PauseKeepingValue";
                        public static string ToString() => AsString;
                    }
                    public static class Continue
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.Continue";
                        public static string ToString() => AsString;
                    }
                    public static class GoToNextPoint
                    {
                        public const string AsString = "Instrument.Options.HotStageMEMS.TemperatureProfile.GoToNextPoint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// HeaterWasChanged and RecordingFactory close the HotStageMEMS group and have no
                /// children.
                /// </summary>
                public static class HeaterWasChanged
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.HeaterWasChanged";
                    public static string ToString() => AsString;
                }

                public static class RecordingFactory
                {
                    public const string AsString = "Instrument.Options.HotStageMEMS.RecordingFactory";
                    public static string ToString() => AsString;
                }
            }

            /// <summary>
            /// ColdStage repeats much of the HotStageMEMS layout and adds HumidityControl,
            /// PressureProfile and MoveToSafePositionApproval. Its keys start with
            /// "Instrument.Options.ColdStage.".
            /// </summary>
            public static class ColdStage
            {
                public const string AsString = "Instrument.Options.ColdStage";
                public static string ToString() => AsString;

                public static class Name
                {
                    public const string AsString = "Instrument.Options.ColdStage.Name";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// State has the same AvailableStates and Hint children as HotStageMEMS.State,
                /// under the ColdStage prefix.
                /// </summary>
                public static class State
                {
                    public const string AsString = "Instrument.Options.ColdStage.State";
                    public static string ToString() => AsString;
                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.Options.ColdStage.State.AvailableStates";
                        public static string ToString() => AsString;
                    }
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.ColdStage.State.Hint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// As in HotStageMEMS, this Temperature key is a textual prefix of the
                /// TemperatureProfile keys below, as well as of its own IsValid child.
                /// </summary>
                public static class Temperature
                {
                    public const string AsString = "Instrument.Options.ColdStage.Temperature";
                    public static string ToString() => AsString;
                    public static class IsValid
                    {
                        public const string AsString = "Instrument.Options.ColdStage.Temperature.IsValid";
                        public static string ToString() => AsString;
                    }
                }

                public static class RampSpeed
                {
                    public const string AsString = "Instrument.Options.ColdStage.RampSpeed";
                    public static string ToString() => AsString;
                }

                public static class SampleBias
                {
                    public const string AsString = "Instrument.Options.ColdStage.SampleBias";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// ColdStage declares no PulseDuration, Voltage or SampleResistance keys in this
                /// file, unlike HotStageMEMS.
                /// </summary>
                public static class Power
                {
                    public const string AsString = "Instrument.Options.ColdStage.Power";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// These eight keys mirror HotStageMEMS.TemperatureProfile name for name. Here too,
                /// ActivePoint is a prefix of ActivePointWaiting.
                /// </summary>
                public static class TemperatureProfile
                {
                    public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile";
                    public static string ToString() => AsString;
                    public static class ValueLimits
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.ValueLimits";
                        public static string ToString() => AsString;
                    }
                    public static class TimeLimits
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.TimeLimits";
                        public static string ToString() => AsString;
                    }
                    public static class ActivePoint
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.ActivePoint";
                        public static string ToString() => AsString;
                    }
                    public static class ActivePointWaiting
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.ActivePointWaiting";
                        public static string ToString() => AsString;
                    }
                    public static class Repeat
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.Repeat";
                        public static string ToString() => AsString;
                    }
                    public static class PauseKeepingValue
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.PauseKeepingValue";
                        public static string ToString() => AsString;
                    }
                    public static class Continue
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.Continue";
                        public static string ToString() => AsString;
                    }
                    public static class GoToNextPoint
                    {
                        public const string AsString = "Instrument.Options.ColdStage.TemperatureProfile.GoToNextPoint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// In ColdStage, ControlMode is declared after TemperatureProfile, but its key has
                /// the same form as in HotStageMEMS. Declaration order has no effect on any key.
                /// </summary>
                public static class ControlMode
                {
                    public const string AsString = "Instrument.Options.ColdStage.ControlMode";
                    public static string ToString() => AsString;
                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.Options.ColdStage.ControlMode.AvailableStates";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// HumidityControl nests to three levels through Mode.AvailableStates. That gives
                /// "Instrument.Options.ColdStage.HumidityControl.Mode.AvailableStates", and each
                /// level's key is a prefix of the next.
                /// </summary>
                public static class HumidityControl
                {
                    public const string AsString = "Instrument.Options.ColdStage.HumidityControl";
                    public static string ToString() => AsString;
                    public static class Humidity
                    {
                        public const string AsString = "Instrument.Options.ColdStage.HumidityControl.Humidity";
                        public static string ToString() => AsString;
                    }
                    public static class Mode
                    {
                        public const string AsString = "Instrument.Options.ColdStage.HumidityControl.Mode";
                        public static string ToString() => AsString;
                        public static class AvailableStates
                        {
                            public const string AsString = "Instrument.Options.ColdStage.HumidityControl.Mode.AvailableStates";
                            public static string ToString() => AsString;
                        }
                    }
                    /// <summary>
                    /// IsOn and SaturatedWaterVaporTable are leaf keys directly under
                    /// HumidityControl.
                    /// </summary>
                    public static class IsOn
                    {
                        public const string AsString = "Instrument.Options.ColdStage.HumidityControl.IsOn";
                        public static string ToString() => AsString;
                    }
                    public static class SaturatedWaterVaporTable
                    {
                        public const string AsString = "Instrument.Options.ColdStage.HumidityControl.SaturatedWaterVaporTable";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// RecordingFactory here is a distinct key from HotStageMEMS.RecordingFactory.
                /// </summary>
                public static class RecordingFactory
                {
                    public const string AsString = "Instrument.Options.ColdStage.RecordingFactory";
                    public static string ToString() => AsString;
                }

                /// <summary>
                /// PressureProfile declares the same children as TemperatureProfile plus Start and
                /// Stop, making ten. Those two keys have no counterpart under either
                /// TemperatureProfile class in this file.
                /// </summary>
                public static class PressureProfile
                {
                    public const string AsString = "Instrument.Options.ColdStage.PressureProfile";
                    public static string ToString() => AsString;
                    public static class ValueLimits
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.ValueLimits";
                        public static string ToString() => AsString;
                    }
                    public static class TimeLimits
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.TimeLimits";
                        public static string ToString() => AsString;
                    }
                    public static class ActivePoint
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.ActivePoint";
                        public static string ToString() => AsString;
                    }
                    public static class ActivePointWaiting
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.ActivePointWaiting";
                        public static string ToString() => AsString;
                    }
                    public static class Repeat
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.Repeat";
                        public static string ToString() => AsString;
                    }
                    /// <summary>
                    /// Start and Stop sit between Repeat and PauseKeepingValue. Their keys are
                    /// "…ColdStage.PressureProfile.Start" and "…ColdStage.PressureProfile.Stop".
                    /// </summary>
                    public static class Start
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.Start";
                        public static string ToString() => AsString;
                    }
                    public static class Stop
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.Stop";
                        public static string ToString() => AsString;
                    }
                    public static class PauseKeepingValue
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.PauseKeepingValue";
                        public static string ToString() => AsString;
                    }
                    public static class Continue
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.Continue";
                        public static string ToString() => AsString;
                    }
                    public static class GoToNextPoint
                    {
                        public const string AsString = "Instrument.Options.ColdStage.PressureProfile.GoToNextPoint";
                        public static string ToString() => AsString;
                    }
                }

                /// <summary>
                /// MoveToSafePositionApproval is the last ColdStage key and has no children.
                /// </summary>
                public static class MoveToSafePositionApproval
                {
                    public const string AsString = "Instrument.Options.ColdStage.MoveToSafePositionApproval";
                    public static string ToString() => AsString;
                }
            }

            public static partial class HotStage
            {
                /// <summary>
                /// HotStage is partial, so other files may add keys to it. Its own key
                /// "Instrument.Options.HotStage" is a textual prefix of every HotStageMEMS key,
                /// which matters for any StartsWith-style matching.
                /// </summary>
                public const string AsString = "Instrument.Options.HotStage";
                public static string ToString() => AsString;

                /// <summary>
                /// The Name and State keys follow the same layout as those of HotStageMEMS and
                /// ColdStage, under the HotStage prefix.
                /// </summary>
                public static class Name
                {
                    public const string AsString = "Instrument.Options.HotStage.Name";
                    public static string ToString() => AsString;
                }

                public static class State
                {
                    public const string AsString = "Instrument.Options.HotStage.State";
                    public static string ToString() => AsString;
                    public static class AvailableStates
                    {
                        public const string AsString = "Instrument.Options.HotStage.State.AvailableStates";
                        public static string ToString() => AsString;
                    }
                    public static class Hint
                    {
                        public const string AsString = "Instrument.Options.HotStage.State.Hint";
                        public static string ToString() => AsString;
                    }
                }

                public static partial class Temperature
                {
                    /// <summary>
                    /// Temperature here is partial, and this part declares no IsValid child, unlike
                    /// the other two Temperature classes in this file. Other parts may add members
                    /// under the same "Instrument.Options.HotStage.Temperature" path.
                    /// </summary>
                    public const string AsString = "Instrument.Options.HotStage.Temperature";
                    public static string ToString() => AsString;
                }
            }
        }
    }
}
