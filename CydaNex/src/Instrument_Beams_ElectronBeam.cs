/*
 * Defines a tree of nested static classes under Instrument.Beams.ElectronBeam whose shape mirrors
 * a set of dotted string keys. Each class that declares members holds its full path from
 * Instrument downward as the constant AsString, and returns that same constant from a
 * parameterless static ToString. Callers reach a key through the class path, for example
 * Instrument.Beams.ElectronBeam.DriftSuppression.Progress.AsString, so the compiler checks every
 * segment. No state is shared and no call order matters, since each member only returns a literal.
 * The strings are literals, not built from the nesting, so renaming or moving a class leaves its
 * key unchanged and the two must be edited together.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Beams
        {
            public static partial class ElectronBeam
            {
                public static partial class MUIWorkingDistance
                {
                    public static partial class Continuous
                    {
                        /// <summary>
                        /// The key joins every enclosing class name with dots, including
                        /// MUIWorkingDistance, whose class here serves only as a path segment for
                        /// this child. Because the value is const, it can appear in switch case
                        /// labels and attribute arguments. It is also copied into any assembly that
                        /// compiles against it, so changing it means rebuilding those callers.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.ElectronBeam.MUIWorkingDistance.Continuous";
                        /// <summary>
                        /// Unqualified AsString binds to the constant of the innermost enclosing
                        /// class, so each ToString in this tree returns its own class's key rather
                        /// than a parent's; the same binding holds for every repetition below.
                        /// </summary>
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class EucentricWorkingDistance
                {
                    /// <summary>
                    /// ElectronBeam and IonBeam both declare EucentricWorkingDistance,
                    /// BeamTiltAngle, BeamDeceleration.LandingEnergy, BeamCurrentIndex,
                    /// BeamCurrentsList and ATubeVoltage. These keys stay distinct only through the
                    /// third segment, ElectronBeam or IonBeam, so comparing just the last segment
                    /// would conflate them.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.ElectronBeam.EucentricWorkingDistance";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamTiltAngle
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.BeamTiltAngle";
                    public static string ToString() { return AsString; }
                }

                public static partial class DriftSuppression
                {
                    /// <summary>
                    /// DriftSuppression is both a key of its own and the prefix of its five
                    /// children. Each child key is this string followed by a dot and the child's
                    /// name, so key.StartsWith(DriftSuppression.AsString + ".") selects exactly
                    /// those five.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.ElectronBeam.DriftSuppression";
                    public static string ToString() { return AsString; }

                    public static partial class Control
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.DriftSuppression.Control";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class Progress
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.DriftSuppression.Progress";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ElectronBeamCurrent
                    {
                        /// <summary>
                        /// The leaf names repeat the word Electron, giving keys such as
                        /// ...DriftSuppression.ElectronBeamCurrent; each segment must match its
                        /// class name exactly, letter case included.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.ElectronBeam.DriftSuppression.ElectronBeamCurrent";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ElectronBeamDiameter
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.DriftSuppression.ElectronBeamDiameter";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ElectronHighVoltage
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.DriftSuppression.ElectronHighVoltage";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class MagnificationCorrectionIsOn
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationCorrectionIsOn";
                    public static string ToString() { return AsString; }

                    public static partial class Hint
                    {
                        /// <summary>
                        /// Four classes in this file are named Hint: under
                        /// MagnificationCorrectionIsOn, FocusCentering.ModulatorIsOn,
                        /// DynamicFocusIsValid and CompoundLensFilter.IsOn. Only the full key tells
                        /// them apart, so code that refers to more than one must qualify each by
                        /// its parent class.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationCorrectionIsOn.Hint";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class ATubeIsOn
                {
                    /// <summary>
                    /// ATubeIsOn, ATubeVoltage and ATubeOvercurrentProtectionIsActivated are three
                    /// sibling leaves rather than one ATube branch, so no key ends at an ATube
                    /// segment.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.ElectronBeam.ATubeIsOn";
                    public static string ToString() { return AsString; }
                }

                public static partial class ATubeVoltage
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.ATubeVoltage";
                    public static string ToString() { return AsString; }
                }

                public static partial class ATubeOvercurrentProtectionIsActivated
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.ATubeOvercurrentProtectionIsActivated";
                    public static string ToString() { return AsString; }
                }

                public static partial class FocusCentering
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.FocusCentering";
                    public static string ToString() { return AsString; }

                    public static partial class IsOn
                    {
                        /// <summary>
                        /// FocusCentering.IsOn and CompoundLensFilter.IsOn share a leaf name as
                        /// well; their keys differ in the fourth segment.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.ElectronBeam.FocusCentering.IsOn";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ModulatorAmplitude
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.FocusCentering.ModulatorAmplitude";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ModulatorIsOn
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.FocusCentering.ModulatorIsOn";
                        public static string ToString() { return AsString; }

                        public static partial class Hint
                        {
                            /// <summary>
                            /// This is one of three six-segment keys, the greatest depth in this
                            /// file; the other two are BeamDeceleration.ModeOn.BDOnHint and
                            /// CompoundLensFilter.IsOn.Hint.
                            /// </summary>
                            public const string AsString = "Instrument.Beams.ElectronBeam.FocusCentering.ModulatorIsOn.Hint";
                            public static string ToString() { return AsString; }
                        }
                    }
                }

                public static partial class Degauss
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.Degauss";
                    public static string ToString() { return AsString; }
                }

                public static partial class DynamicFocusIsValid
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.DynamicFocusIsValid";
                    public static string ToString() { return AsString; }

                    public static partial class Hint
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.DynamicFocusIsValid.Hint";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class TiltCorrectionAngleXSectionTilt
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.TiltCorrectionAngleXSectionTilt";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamDeceleration
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.BeamDeceleration";
                    public static string ToString() { return AsString; }

                    public static partial class LandingEnergy
                    {
                        /// <summary>
                        /// IonBeam.BeamDeceleration.LandingEnergy has the same last two segments,
                        /// so this key and that one differ only in the ElectronBeam segment.
                        /// </summary>
                        public const string AsString = "Instrument.Beams.ElectronBeam.BeamDeceleration.LandingEnergy";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ModeOn
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.BeamDeceleration.ModeOn";
                        public static string ToString() { return AsString; }

                        public static partial class BDOnHint
                        {
                            public const string AsString = "Instrument.Beams.ElectronBeam.BeamDeceleration.ModeOn.BDOnHint";
                            public static string ToString() { return AsString; }
                        }
                    }

                    public static partial class StageBias
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.BeamDeceleration.StageBias";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class ImmersionRatio
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.BeamDeceleration.ImmersionRatio";
                        public static string ToString() { return AsString; }
                    }
                }

                public static partial class CompoundLensFilter
                {
                    /// <summary>
                    /// CompoundLensFilter has two children, ThresholdEnergy and IsOn, and IsOn has
                    /// its own Hint. This branch therefore yields four keys: the filter itself, its
                    /// two children and the nested hint.
                    /// </summary>
                    public const string AsString = "Instrument.Beams.ElectronBeam.CompoundLensFilter";
                    public static string ToString() { return AsString; }

                    public static partial class ThresholdEnergy
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.CompoundLensFilter.ThresholdEnergy";
                        public static string ToString() { return AsString; }
                    }

                    public static partial class IsOn
                    {
                        public const string AsString = "Instrument.Beams.ElectronBeam.CompoundLensFilter.IsOn";
                        public static string ToString() { return AsString; }

                        public static partial class Hint
                        {
                            public const string AsString = "Instrument.Beams.ElectronBeam.CompoundLensFilter.IsOn.Hint";
                            public static string ToString() { return AsString; }
                        }
                    }
                }

                public static partial class BeamIsStable
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.BeamIsStable";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamCurrentIndex
                {
                    public const string AsString = "Instrument.Beams.ElectronBeam.BeamCurrentIndex";
                    public static string ToString() { return AsString; }
                }

                public static partial class BeamCurrentsList
                {
                    /// <summary>
                    /// BeamCurrentIndex and BeamCurrentsList share the text through "BeamCurrent",
                    /// but neither key is a raw prefix of the other, because the next characters
                    /// differ ("I" against "s").
                    /// </summary>
                    public const string AsString = "Instrument.Beams.ElectronBeam.BeamCurrentsList";
                    public static string ToString() { return AsString; }
                }
            }
        }
    }
}
