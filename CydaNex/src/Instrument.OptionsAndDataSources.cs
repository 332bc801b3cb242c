/*
 * Builds a tree of nested static classes under Instrument whose only content is string keys. Each
 * class holds a const AsString equal to its own dotted path, such as
 * "Instrument.Options.HotStage.Power", and a static ToString() that returns that same constant.
 * Callers pick a key by walking the class tree, so a misspelled path is a compile error rather
 * than a wrong string at run time. The Options and DataSources branches share no state and need no
 * call order. The one rule they keep is that every literal spells out the full chain of enclosing
 * class names, written by hand rather than built from the parent's constant.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Options
        {
            public static partial class HotStage
            {
                public static partial class Temperature
                {
                    /// <summary>
                    /// Here Temperature contributes only nested classes. Its Hint and IsValid
                    /// children carry the whole path, including the Temperature segment, in their
                    /// own literals, so they do not depend on any constant in Temperature itself.
                    /// </summary>
                    public static class Hint
                    {
                        /// <summary>
                        /// The constant equals the class path, so
                        /// Instrument.Options.HotStage.Temperature.Hint.AsString evaluates to
                        /// "Instrument.Options.HotStage.Temperature.Hint". Because it is const, the
                        /// value can serve as a switch case label or an attribute argument, which
                        /// the method below cannot. The value is also copied into each compiled
                        /// caller, so an edit here reaches another assembly only after that
                        /// assembly is rebuilt.
                        /// </summary>
                        public const string AsString = @"Instrument.Options.HotStage.Temperature.Hint";
                        /// <summary>
                        /// Returns the constant above rather than a second literal, so
                        /// Hint.ToString() and Hint.AsString always agree. Editing AsString is
                        /// enough to change both. Every class in this tree repeats this AsString
                        /// and ToString pair.
                        /// </summary>
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// This key differs from Hint's only after the last dot. Both share the text
                    /// "Instrument.Options.HotStage.Temperature.", so a prefix match on that string
                    /// selects both.
                    /// </summary>
                    public static class IsValid
                    {
                        public const string AsString = @"Instrument.Options.HotStage.Temperature.IsValid";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// RampSpeed is a direct child of HotStage, so its key has four segments:
                /// Instrument, Options, HotStage, RampSpeed. HotStageHVHS also has a RampSpeed
                /// whose key differs only in the third segment. Code outside these classes must
                /// therefore name the parent to say which one it means.
                /// </summary>
                public static class RampSpeed
                {
                    public const string AsString = @"Instrument.Options.HotStage.RampSpeed";
                    /// <summary>
                    /// This is a separate static method, not an override of object.ToString(),
                    /// since static members cannot override. It is called on the type, as in
                    /// RampSpeed.ToString(), because a static class has no instances.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// UsesBiases exists only under HotStage; the non-partial HotStageHVHS has no class
                /// of this name. Code written against one stage's keys therefore cannot always be
                /// moved to the other just by swapping the parent class name.
                /// </summary>
                public static class UsesBiases
                {
                    public const string AsString = @"Instrument.Options.HotStage.UsesBiases";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// SampleBias is both a key and the parent of a Hint key. As text,
                /// "Instrument.Options.HotStage.SampleBias" is a proper prefix of
                /// "Instrument.Options.HotStage.SampleBias.Hint". Under HotStageHVHS, SampleBias is
                /// a plain leaf with no nested Hint.
                /// </summary>
                public static class SampleBias
                {
                    public const string AsString = @"Instrument.Options.HotStage.SampleBias";
                    public static string ToString() { return AsString; }

                    public static class Hint
                    {
                        public const string AsString = @"Instrument.Options.HotStage.SampleBias.Hint";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// Same shape as SampleBias: its own key plus a nested Hint. Unlike SampleBias,
                /// ShieldBias keeps its Hint under HotStageHVHS as well, so ShieldBias.Hint is the
                /// bias hint key found under both stage classes.
                /// </summary>
                public static class ShieldBias
                {
                    public const string AsString = @"Instrument.Options.HotStage.ShieldBias";
                    public static string ToString() { return AsString; }

                    public static class Hint
                    {
                        public const string AsString = @"Instrument.Options.HotStage.ShieldBias.Hint";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// AutoBias is a leaf with no children, present under HotStage only. HotStageHVHS
                /// has BiasPreset with an AvailableStates child instead, so the bias-named keys
                /// differ between the two stage classes.
                /// </summary>
                public static class AutoBias
                {
                    public const string AsString = @"Instrument.Options.HotStage.AutoBias";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Power is a leaf key under both stage classes. The two strings differ only in the
                /// third segment, for example "Instrument.Options.HotStage.Power" versus
                /// "Instrument.Options.HotStageHVHS.Power".
                /// </summary>
                public static class Power
                {
                    public const string AsString = @"Instrument.Options.HotStage.Power";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// TemperatureProfile has its own key and eight child keys.
                /// HotStageHVHS.TemperatureProfile nests the same eight names in the same order.
                /// Nothing in the code ties the two lists together, so they stay aligned only by
                /// hand.
                /// </summary>
                public static class TemperatureProfile
                {
                    public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile";
                    public static string ToString() { return AsString; }

                    /// <summary>
                    /// Each of the eight child literals repeats the full
                    /// "Instrument.Options.HotStage.TemperatureProfile." prefix. Renaming
                    /// TemperatureProfile therefore means editing all nine literals in this group,
                    /// its own included, or the keys stop matching the class path.
                    /// </summary>
                    public static class ValueLimits
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.ValueLimits";
                        public static string ToString() { return AsString; }
                    }

                    public static class TimeLimits
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.TimeLimits";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// As raw text, this key is a prefix of the ActivePointWaiting key that
                    /// follows. A plain StartsWith test on
                    /// "Instrument.Options.HotStage.TemperatureProfile.ActivePoint" therefore also
                    /// matches "Instrument.Options.HotStage.TemperatureProfile.ActivePointWaiting".
                    /// </summary>
                    public static class ActivePoint
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.ActivePoint";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// This class sits beside ActivePoint as a sibling, not beneath it, even though
                    /// its name extends ActivePoint's. Its key has the same number of dot-separated
                    /// segments as ActivePoint's key.
                    /// </summary>
                    public static class ActivePointWaiting
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.ActivePointWaiting";
                        public static string ToString() { return AsString; }
                    }

                    public static class Repeat
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.Repeat";
                        public static string ToString() { return AsString; }
                    }

                    public static class PauseKeepingValue
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.PauseKeepingValue";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// The class name compiles even though "continue" is a C# keyword, because
                    /// keywords are lowercase and identifiers are case-sensitive. The key string
                    /// keeps the capitalised spelling "Continue".
                    /// </summary>
                    public static class Continue
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.Continue";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// GoToNextPoint is the last of the eight TemperatureProfile children. Its key
                    /// is "Instrument.Options.HotStage.TemperatureProfile.GoToNextPoint".
                    /// </summary>
                    public static class GoToNextPoint
                    {
                        public const string AsString = @"Instrument.Options.HotStage.TemperatureProfile.GoToNextPoint";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// ControlMode has its own key and an AvailableStates child. The same
                /// own-key-plus-AvailableStates shape appears under HotStageHVHS for State,
                /// ControlMode, HeatShieldType and BiasPreset.
                /// </summary>
                public static class ControlMode
                {
                    public const string AsString = @"Instrument.Options.HotStage.ControlMode";
                    public static string ToString() { return AsString; }

                    /// <summary>
                    /// Five classes here are named AvailableStates. A bare AvailableStates resolves
                    /// only inside its own parent; everywhere else the parent must be written, as
                    /// in HotStage.ControlMode.AvailableStates, whose key is
                    /// "Instrument.Options.HotStage.ControlMode.AvailableStates".
                    /// </summary>
                    public static class AvailableStates
                    {
                        public const string AsString = @"Instrument.Options.HotStage.ControlMode.AvailableStates";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// RecordingFactory is a leaf key under both stage classes, with the same last
                /// segment in each. The two strings are separate literals and are edited
                /// separately.
                /// </summary>
                public static class RecordingFactory
                {
                    public const string AsString = @"Instrument.Options.HotStage.RecordingFactory";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// MoveToSafePositionApproval is the last child of HotStage here and is a leaf key.
                /// HotStageHVHS has a key with the same last segment, again as an independent
                /// literal.
                /// </summary>
                public static class MoveToSafePositionApproval
                {
                    public const string AsString = @"Instrument.Options.HotStage.MoveToSafePositionApproval";
                    public static string ToString() { return AsString; }
                }

            }

            /// <summary>
            /// HotStageHVHS is not partial, so its full key set is what is listed here: the names
            /// it shares with HotStage, plus Name, State, HeatShieldType and BiasPreset, and
            /// without UsesBiases or AutoBias. Its top key begins with the text
            /// "Instrument.Options.HotStage", so a StartsWith test on that string also matches
            /// every HotStageHVHS key.
            /// </summary>
            public static class HotStageHVHS
            {
                public const string AsString = @"Instrument.Options.HotStageHVHS";
                public static string ToString() { return AsString; }

                /// <summary>
                /// Name is a leaf key that appears under HotStageHVHS only. Its string is
                /// "Instrument.Options.HotStageHVHS.Name".
                /// </summary>
                public static class Name
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.Name";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// State has two children, AvailableStates and Hint. It is the only class here that
                /// has both an AvailableStates child and a Hint child.
                /// </summary>
                public static class State
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.State";
                    public static string ToString() { return AsString; }

                    public static class AvailableStates
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.State.AvailableStates";
                        public static string ToString() { return AsString; }
                    }

                    public static class Hint
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.State.Hint";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// This Temperature defines its own key as well as its Hint and IsValid children.
                /// "Instrument.Options.HotStageHVHS.Temperature" therefore exists as a value beside
                /// the two longer keys. Inside HotStageHVHS, a bare Temperature binds to this
                /// class, not to HotStage.Temperature.
                /// </summary>
                public static class Temperature
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.Temperature";
                    public static string ToString() { return AsString; }

                    public static class Hint
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.Temperature.Hint";
                        public static string ToString() { return AsString; }
                    }

                    public static class IsValid
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.Temperature.IsValid";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class RampSpeed
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.RampSpeed";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// This SampleBias is a plain leaf. Appending ".Hint" to its key gives text that no
                /// constant here defines, unlike HotStage.SampleBias, which does have a Hint child.
                /// </summary>
                public static class SampleBias
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.SampleBias";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// ShieldBias keeps a Hint child here, so
                /// "Instrument.Options.HotStageHVHS.ShieldBias.Hint" is the only Hint key under
                /// HotStageHVHS besides those under State and Temperature.
                /// </summary>
                public static class ShieldBias
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.ShieldBias";
                    public static string ToString() { return AsString; }

                    public static class Hint
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.ShieldBias.Hint";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class Power
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.Power";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// This class has the same eight children as HotStage.TemperatureProfile, and only
                /// the third segment of each key differs. For example,
                /// HotStageHVHS.TemperatureProfile.Repeat.AsString is
                /// "Instrument.Options.HotStageHVHS.TemperatureProfile.Repeat".
                /// </summary>
                public static class TemperatureProfile
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile";
                    public static string ToString() { return AsString; }

                    public static class ValueLimits
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.ValueLimits";
                        public static string ToString() { return AsString; }
                    }

                    public static class TimeLimits
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.TimeLimits";
                        public static string ToString() { return AsString; }
                    }

                    public static class ActivePoint
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.ActivePoint";
                        public static string ToString() { return AsString; }
                    }

                    public static class ActivePointWaiting
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.ActivePointWaiting";
                        public static string ToString() { return AsString; }
                    }

                    public static class Repeat
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.Repeat";
                        public static string ToString() { return AsString; }
                    }

                    public static class PauseKeepingValue
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.PauseKeepingValue";
                        public static string ToString() { return AsString; }
                    }

                    public static class Continue
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.Continue";
                        public static string ToString() { return AsString; }
                    }

                    public static class GoToNextPoint
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.TemperatureProfile.GoToNextPoint";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class ControlMode
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.ControlMode";
                    public static string ToString() { return AsString; }

                    public static class AvailableStates
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.ControlMode.AvailableStates";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class RecordingFactory
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.RecordingFactory";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// HeatShieldType appears under HotStageHVHS only. Its AvailableStates child
                /// repeats the own-key-plus-child shape used by ControlMode and State.
                /// </summary>
                public static class HeatShieldType
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.HeatShieldType";
                    public static string ToString() { return AsString; }

                    public static class AvailableStates
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.HeatShieldType.AvailableStates";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class MoveToSafePositionApproval
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.MoveToSafePositionApproval";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// BiasPreset is the last child of HotStageHVHS and also pairs its own key with an
                /// AvailableStates child. Its key sits where HotStage has UsesBiases and AutoBias
                /// instead.
                /// </summary>
                public static class BiasPreset
                {
                    public const string AsString = @"Instrument.Options.HotStageHVHS.BiasPreset";
                    public static string ToString() { return AsString; }

                    public static class AvailableStates
                    {
                        public const string AsString = @"Instrument.Options.HotStageHVHS.BiasPreset.AvailableStates";
                        public static string ToString() { return AsString; }
                    }

                }

            }

            /// <summary>
            /// Sensors holds two parallel groups, TemperatureMeasurements and Temperatures, whose
            /// children mostly share names. The keys stay distinct because the group name is the
            /// fourth segment of every child key. Sensors is not partial, so both groups are
            /// complete as listed.
            /// </summary>
            public static class Sensors
            {
                public const string AsString = @"Instrument.Options.Sensors";
                public static string ToString() { return AsString; }

                /// <summary>
                /// This group has eighteen leaf keys: seven numbered RT0 to RT6, then Ambient, four
                /// EGun entries (Left, Right, Front, Rear), IColumn, Arbitrary, two Cryo entries,
                /// and two EasyLift entries whose names end in MeasureA and MeasureB.
                /// </summary>
                public static class TemperatureMeasurements
                {
                    public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements";
                    public static string ToString() { return AsString; }

                    /// <summary>
                    /// The seven RT classes differ only in the digit, which runs from 0 to 6. With
                    /// digit 3, for example, the key reads
                    /// "Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT3Temperature".
                    /// No constant here uses a digit outside 0 to 6.
                    /// </summary>
                    public static class ExperimentalRT0Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT0Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT1Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT1Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT2Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT2Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT3Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT3Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT4Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT4Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT5Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT5Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT6Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalRT6Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalAmbientTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalAmbientTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunLeftTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalEGunLeftTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunRightTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalEGunRightTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunFrontTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalEGunFrontTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunRearTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalEGunRearTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalIColumnTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalIColumnTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalArbitraryTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalArbitraryTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalCryoStageTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalCryoStageTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalCryoShieldTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.ExperimentalCryoShieldTemperature";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// In this group the EasyLift names carry "Measure" before the letter, while
                    /// the Temperatures group uses EasyLiftTemperatureA and EasyLiftTemperatureB.
                    /// These are the only children whose names differ between the two groups.
                    /// Mapping one group onto the other by reusing the last segment works for
                    /// sixteen children but not for these two.
                    /// </summary>
                    public static class EasyLiftTemperatureMeasureA
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.EasyLiftTemperatureMeasureA";
                        public static string ToString() { return AsString; }
                    }

                    public static class EasyLiftTemperatureMeasureB
                    {
                        public const string AsString = @"Instrument.Options.Sensors.TemperatureMeasurements.EasyLiftTemperatureMeasureB";
                        public static string ToString() { return AsString; }
                    }
                }

                /// <summary>
                /// Temperatures mirrors TemperatureMeasurements under a different fourth segment.
                /// Its RT0 key is
                /// "Instrument.Options.Sensors.Temperatures.ExperimentalRT0Temperature", whereas
                /// the other group's RT0 key has "TemperatureMeasurements" in that position.
                /// </summary>
                public static class Temperatures
                {
                    public const string AsString = @"Instrument.Options.Sensors.Temperatures";
                    public static string ToString() { return AsString; }

                    public static class ExperimentalRT0Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT0Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT1Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT1Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT2Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT2Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT3Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT3Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT4Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT4Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT5Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT5Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalRT6Temperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalRT6Temperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalAmbientTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalAmbientTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunLeftTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalEGunLeftTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunRightTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalEGunRightTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunFrontTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalEGunFrontTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalEGunRearTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalEGunRearTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalIColumnTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalIColumnTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalArbitraryTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalArbitraryTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalCryoStageTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalCryoStageTemperature";
                        public static string ToString() { return AsString; }
                    }

                    public static class ExperimentalCryoShieldTemperature
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.ExperimentalCryoShieldTemperature";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// This EasyLift name has no "Measure" in it, unlike the matching child of
                    /// TemperatureMeasurements. Its key is
                    /// "Instrument.Options.Sensors.Temperatures.EasyLiftTemperatureA".
                    /// </summary>
                    public static class EasyLiftTemperatureA
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.EasyLiftTemperatureA";
                        public static string ToString() { return AsString; }
                    }

                    public static class EasyLiftTemperatureB
                    {
                        public const string AsString = @"Instrument.Options.Sensors.Temperatures.EasyLiftTemperatureB";
                        public static string ToString() { return AsString; }
                    }

                }
            }
        }

        public static partial class DataSources
        {
            /// <summary>
            /// DataSources carries its own key. Its children are either three-segment leaf keys
            /// (StartRtmWithPatterning through MultipleGrabFrame) or numbered DataSourceN classes
            /// with nested keys. Every child literal begins with "Instrument.DataSources.".
            /// </summary>
            public const string AsString = @"Instrument.DataSources";
            public static string ToString() { return AsString; }

            /// <summary>
            /// The first five children of DataSources are leaves with no nested classes. Each key
            /// is exactly three segments long, such as
            /// "Instrument.DataSources.StartRtmWithPatterning".
            /// </summary>
            public static class StartRtmWithPatterning
            {
                public const string AsString = @"Instrument.DataSources.StartRtmWithPatterning";
                public static string ToString() { return AsString; }
            }

            public static class BlackoutRtmArea
            {
                public const string AsString = @"Instrument.DataSources.BlackoutRtmArea";
                public static string ToString() { return AsString; }
            }

            public static class MovieRecording
            {
                public const string AsString = @"Instrument.DataSources.MovieRecording";
                public static string ToString() { return AsString; }
            }

            /// <summary>
            /// MultipleCompleteFrame and MultipleGrabFrame sit directly under DataSources. They are
            /// distinct from DataSource1.CompleteFrame and DataSource1.GrabFrame, whose keys are
            /// one level deeper, such as "Instrument.DataSources.DataSource1.GrabFrame".
            /// </summary>
            public static class MultipleCompleteFrame
            {
                public const string AsString = @"Instrument.DataSources.MultipleCompleteFrame";
                public static string ToString() { return AsString; }
            }

            public static class MultipleGrabFrame
            {
                public const string AsString = @"Instrument.DataSources.MultipleGrabFrame";
                public static string ToString() { return AsString; }
            }

            /// <summary>
            /// DataSource9 through DataSource12 share one shape. Each has its own key, ImageSource,
            /// Filter, a LUT with DigitalBrightness, DigitalContrast and DigitalGamma, and
            /// StartableHint. None of them has the ColorSemQuadSettings, Gain, Offset,
            /// filter-preset, AutoLevels or frame keys that DataSource1 has.
            /// </summary>
            public static class DataSource9
            {
                public const string AsString = @"Instrument.DataSources.DataSource9";
                public static string ToString() { return AsString; }

                public static class ImageSource
                {
                    public const string AsString = @"Instrument.DataSources.DataSource9.ImageSource";
                    public static string ToString() { return AsString; }
                }

                public static class Filter
                {
                    public const string AsString = @"Instrument.DataSources.DataSource9.Filter";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Each of DataSource9 to 12 and DataSource1 has its own LUT class with the same
                /// three children. The keys differ only in the DataSource segment, for example
                /// "Instrument.DataSources.DataSource9.LUT.DigitalGamma".
                /// </summary>
                public static class LUT
                {
                    public const string AsString = @"Instrument.DataSources.DataSource9.LUT";
                    public static string ToString() { return AsString; }

                    public static class DigitalBrightness
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource9.LUT.DigitalBrightness";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource9.LUT.DigitalContrast";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource9.LUT.DigitalGamma";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// StartableHint is the last child of DataSource9. The same leaf name appears under
                /// DataSource10, 11, 12 and DataSource1, each with its own full-path literal.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = @"Instrument.DataSources.DataSource9.StartableHint";
                    public static string ToString() { return AsString; }
                }

            }

            /// <summary>
            /// DataSource10 has the same structure as DataSource9, with the number changed in the
            /// class name and in all eight literals of the block. A copied block keeps its keys
            /// correct only if every literal is renumbered.
            /// </summary>
            public static class DataSource10
            {
                public const string AsString = @"Instrument.DataSources.DataSource10";
                public static string ToString() { return AsString; }

                public static class ImageSource
                {
                    public const string AsString = @"Instrument.DataSources.DataSource10.ImageSource";
                    public static string ToString() { return AsString; }
                }

                public static class Filter
                {
                    public const string AsString = @"Instrument.DataSources.DataSource10.Filter";
                    public static string ToString() { return AsString; }
                }

                public static class LUT
                {
                    public const string AsString = @"Instrument.DataSources.DataSource10.LUT";
                    public static string ToString() { return AsString; }

                    public static class DigitalBrightness
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource10.LUT.DigitalBrightness";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource10.LUT.DigitalContrast";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource10.LUT.DigitalGamma";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class StartableHint
                {
                    public const string AsString = @"Instrument.DataSources.DataSource10.StartableHint";
                    public static string ToString() { return AsString; }
                }

            }

            /// <summary>
            /// DataSource11 follows the DataSource9 shape exactly. Its LUT.DigitalBrightness key is
            /// "Instrument.DataSources.DataSource11.LUT.DigitalBrightness".
            /// </summary>
            public static class DataSource11
            {
                public const string AsString = @"Instrument.DataSources.DataSource11";
                public static string ToString() { return AsString; }

                public static class ImageSource
                {
                    public const string AsString = @"Instrument.DataSources.DataSource11.ImageSource";
                    public static string ToString() { return AsString; }
                }

                public static class Filter
                {
                    public const string AsString = @"Instrument.DataSources.DataSource11.Filter";
                    public static string ToString() { return AsString; }
                }

                public static class LUT
                {
                    public const string AsString = @"Instrument.DataSources.DataSource11.LUT";
                    public static string ToString() { return AsString; }

                    public static class DigitalBrightness
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource11.LUT.DigitalBrightness";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource11.LUT.DigitalContrast";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource11.LUT.DigitalGamma";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class StartableHint
                {
                    public const string AsString = @"Instrument.DataSources.DataSource11.StartableHint";
                    public static string ToString() { return AsString; }
                }

            }

            /// <summary>
            /// DataSource12 is the last of the four identically shaped numbered sources. It is
            /// declared before DataSource1, which has no effect, because C# resolves nested class
            /// names by name, not by order of declaration.
            /// </summary>
            public static class DataSource12
            {
                public const string AsString = @"Instrument.DataSources.DataSource12";
                public static string ToString() { return AsString; }

                public static class ImageSource
                {
                    public const string AsString = @"Instrument.DataSources.DataSource12.ImageSource";
                    public static string ToString() { return AsString; }
                }

                public static class Filter
                {
                    public const string AsString = @"Instrument.DataSources.DataSource12.Filter";
                    public static string ToString() { return AsString; }
                }

                public static class LUT
                {
                    public const string AsString = @"Instrument.DataSources.DataSource12.LUT";
                    public static string ToString() { return AsString; }

                    public static class DigitalBrightness
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource12.LUT.DigitalBrightness";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource12.LUT.DigitalContrast";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource12.LUT.DigitalGamma";
                        public static string ToString() { return AsString; }
                    }

                }

                public static class StartableHint
                {
                    public const string AsString = @"Instrument.DataSources.DataSource12.StartableHint";
                    public static string ToString() { return AsString; }
                }

            }

            public static class DataSource1
            {
                /// <summary>
                /// As raw text, "Instrument.DataSources.DataSource1" is a prefix of every
                /// DataSource10, DataSource11 and DataSource12 key. A StartsWith test on this key
                /// alone therefore matches those sources too; a test on the key followed by a dot
                /// does not.
                /// </summary>
                public const string AsString = @"Instrument.DataSources.DataSource1";
                public static string ToString() { return AsString; }

                /// <summary>
                /// ColorSemQuadSettings appears only under DataSource1 and DataSource2; the
                /// non-partial DataSource9 to 12 classes have no class of this name.
                /// </summary>
                public static class ColorSemQuadSettings
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.ColorSemQuadSettings";
                    public static string ToString() { return AsString; }
                }

                public static class ImageSource
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.ImageSource";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// DataSource1 has two Gain classes: this direct child and AutoLevels.Gain. Their
                /// keys are "Instrument.DataSources.DataSource1.Gain" and
                /// "Instrument.DataSources.DataSource1.AutoLevels.Gain". Inside AutoLevels a bare
                /// Gain binds to the inner class, because C# resolves simple names from the
                /// innermost enclosing class outward.
                /// </summary>
                public static class Gain
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.Gain";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// Offset, like Gain, has a namesake under AutoLevels with a longer key. Code
                /// outside these classes should write the full path to choose between the two.
                /// </summary>
                public static class Offset
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.Offset";
                    public static string ToString() { return AsString; }
                }

                public static class Filter
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.Filter";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// The three filter preset keys sit beside Filter, not beneath it. Even so,
                /// "Instrument.DataSources.DataSource1.Filter" is a raw text prefix of all three,
                /// so a StartsWith test on the Filter key matches these presets as well.
                /// </summary>
                public static class FilterPresetFullFrame
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.FilterPresetFullFrame";
                    public static string ToString() { return AsString; }
                }

                public static class FilterPresetReducedArea
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.FilterPresetReducedArea";
                    public static string ToString() { return AsString; }
                }

                public static class FilterPresetRealTimeMonitor
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.FilterPresetRealTimeMonitor";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// This LUT has the same three children as the LUT classes in DataSource9 to 12.
                /// Its keys begin with "Instrument.DataSources.DataSource1.LUT.".
                /// </summary>
                public static class LUT
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.LUT";
                    public static string ToString() { return AsString; }

                    public static class DigitalBrightness
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.LUT.DigitalBrightness";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.LUT.DigitalContrast";
                        public static string ToString() { return AsString; }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.LUT.DigitalGamma";
                        public static string ToString() { return AsString; }
                    }

                }

                /// <summary>
                /// AutoLevels has its own key and ten leaf children. Every child key has six
                /// segments, such as "Instrument.DataSources.DataSource1.AutoLevels.Enable".
                /// </summary>
                public static class AutoLevels
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels";
                    public static string ToString() { return AsString; }

                    public static class Enable
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.Enable";
                        public static string ToString() { return AsString; }
                    }

                    public static class FullAverageModeEnable
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.FullAverageModeEnable";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// UpperSetpoint with LowerSetpoint, and CdfUpperBound with CdfLowerBound, come
                    /// in upper-then-lower pairs. Each of the four is an independent key, and no
                    /// code here relates the two members of a pair.
                    /// </summary>
                    public static class UpperSetpoint
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.UpperSetpoint";
                        public static string ToString() { return AsString; }
                    }

                    public static class LowerSetpoint
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.LowerSetpoint";
                        public static string ToString() { return AsString; }
                    }

                    public static class CdfUpperBound
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.CdfUpperBound";
                        public static string ToString() { return AsString; }
                    }

                    public static class CdfLowerBound
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.CdfLowerBound";
                        public static string ToString() { return AsString; }
                    }

                    /// <summary>
                    /// AutoLevels.Contrast and AutoLevels.Brightness are different keys from
                    /// LUT.DigitalContrast and LUT.DigitalBrightness in the same DataSource1. Both
                    /// the parent segment and the final name differ.
                    /// </summary>
                    public static class Contrast
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.Contrast";
                        public static string ToString() { return AsString; }
                    }

                    public static class Brightness
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.Brightness";
                        public static string ToString() { return AsString; }
                    }

                    public static class Gain
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.Gain";
                        public static string ToString() { return AsString; }
                    }

                    public static class Offset
                    {
                        public const string AsString = @"Instrument.DataSources.DataSource1.AutoLevels.Offset";
                        public static string ToString() { return AsString; }
                    }
                }

                /// <summary>
                /// GrabFrame and CompleteFrame are leaf keys directly under DataSource1, one level
                /// above the AutoLevels children.
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.GrabFrame";
                    public static string ToString() { return AsString; }
                }

                public static class CompleteFrame
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.CompleteFrame";
                    public static string ToString() { return AsString; }
                }

                public static class StartableHint
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.StartableHint";
                    public static string ToString() { return AsString; }
                }

                /// <summary>
                /// SmartGrabFrame is declared after StartableHint and apart from GrabFrame. Its key
                /// does not start with the GrabFrame key, so grouping keys by that prefix would not
                /// put the two together.
                /// </summary>
                public static class SmartGrabFrame
                {
                    public const string AsString = @"Instrument.DataSources.DataSource1.SmartGrabFrame";
                    public static string ToString() { return AsString; }
                }

            }

            public static partial class DataSource2
            {
                /// <summary>
                /// DataSource2 repeats DataSource1's first nine child names in the same order, from
                /// ColorSemQuadSettings through LUT, with "DataSource2" in every literal.
                /// </summary>
                public const string AsString = @"Instrument.DataSources.DataSource2";
                public static string ToString() { return AsString; }

                public static class ColorSemQuadSettings
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.ColorSemQuadSettings";
                    public static string ToString() { return AsString; }
                }

                public static class ImageSource
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.ImageSource";
                    public static string ToString() { return AsString; }
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.Gain";
                    public static string ToString() { return AsString; }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.Offset";
                    public static string ToString() { return AsString; }
                }

                public static class Filter
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.Filter";
                    public static string ToString() { return AsString; }
                }

                public static class FilterPresetFullFrame
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.FilterPresetFullFrame";
                    public static string ToString() { return AsString; }
                }

                public static class FilterPresetReducedArea
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.FilterPresetReducedArea";
                    public static string ToString() { return AsString; }
                }

                public static class FilterPresetRealTimeMonitor
                {
                    public const string AsString = @"Instrument.DataSources.DataSource2.FilterPresetRealTimeMonitor";
                    public static string ToString() { return AsString; }
                }

                public static partial class LUT
                {
                    /// <summary>
                    /// This LUT defines only AsString. DataSource2.LUT.AsString yields
                    /// "Instrument.DataSources.DataSource2.LUT", following the same path rule as
                    /// the other LUT keys, so callers needing this key should read AsString.
                    /// </summary>
                    public const string AsString = @"Instrument.DataSources.DataSource2.LUT";
                }
            }
        }
    }
}
