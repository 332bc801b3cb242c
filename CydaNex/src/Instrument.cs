/*
 * Lays out a tree of nested static classes that mirrors a dotted key hierarchy rooted at
 * "Instrument". Each class holds a const AsString with its full path and a static ToString that
 * returns that same constant. A caller reaches a key by walking the nesting:
 * Instrument.Alignments.Options.NavCam.IRScanField.AsString yields
 * "Instrument.Alignments.Options.NavCam.IRScanField". Nothing is computed at run time, no state is
 * kept and no call order matters. Each path is the enclosing class's path, a dot and the class's
 * own name, and the nesting and the literals must be kept in step by hand.
 */
namespace CydaNex
{
public static partial class Instrument
{
    /// <summary>
    /// Root of every key in the tree. Each nested AsString repeats this exact text as its first
    /// segment, but none is built from this field, so renaming the root means rewriting every
    /// literal below it.
    /// </summary>
    public const string AsString = "Instrument";
    
    /// <summary>
    /// Has the same name and parameter list as object.ToString, but it is static, so it is reached
    /// through the type name, as Instrument.ToString(), and does not override anything. It returns
    /// the dotted key, not the reflected type name, which would read CydaNex.Instrument.
    /// </summary>
    public static string ToString()
    {
        // Returning the constant keeps the method and AsString in agreement. Because AsString is
        // const, it can also appear in switch case labels and attribute arguments, where this
        // method call cannot.
        return AsString;
    }
    
    public static partial class Alignments
    {
        /// <summary>
        /// Built by hand as the root text plus ".Alignments" rather than as Instrument.AsString +
        /// ".Alignments". The compiler therefore does not check that the literal matches the
        /// nesting, and that match is kept only by writing each string out correctly.
        /// </summary>
        public const string AsString = "Instrument.Alignments";
        
        /// <summary>
        /// Returns only this level's own path. Nothing here enumerates children, so asking
        /// Alignments for its string tells a caller nothing about Imaging, MicroscopePersistency or
        /// Options beneath it.
        /// </summary>
        public static string ToString()
        {
            // Other assemblies that read a const copy its text into their own compiled code, so a
            // changed literal reaches them only when they are rebuilt. A call to this method runs
            // inside this assembly and returns whatever value it was compiled with.
            return AsString;
        }
        
        /// <summary>
        /// Groups the imaging keys. The class is not partial, so the C# compiler requires every
        /// child of Imaging to sit inside this one declaration.
        /// </summary>
        public static class Imaging
        {
            /// <summary>
            /// Worked example of the prefix rule: "Instrument.Alignments" plus "." plus "Imaging"
            /// gives this value. Every class nested in Imaging starts its own literal with this
            /// text.
            /// </summary>
            public const string AsString = "Instrument.Alignments.Imaging";
            
            public static string ToString()
            {
                return AsString;
            }
            
            /// <summary>
            /// First of four numbered siblings, PiaGain0 to PiaGain3. The digit is part of both the
            /// class name and the key, so these are four separate constants rather than an indexed
            /// collection, and a caller choosing one by number must map 0 to 3 onto the classes
            /// itself.
            /// </summary>
            public static class PiaGain0
            {
                /// <summary>
                /// Key for index 0; the numbering of this group starts at zero, not one.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Imaging.PiaGain0";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// The classes differ only in their trailing digit, so a mistyped digit in one literal
            /// would produce a key that duplicates a sibling's without any compiler error.
            /// </summary>
            public static class PiaGain1
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaGain1";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Indexes run 0 through 3 with no gap. A fifth gain needs its own class and literal,
            /// because nothing derives the set.
            /// </summary>
            public static class PiaGain2
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaGain2";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Last of the gain keys; the offset family that follows reuses the same four indexes.
            /// </summary>
            public static class PiaGain3
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaGain3";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Offsets mirror the gains one for one with the same 0 to 3 numbering. A key differs
            /// from its matching gain key only in the word Offset, as in
            /// "Instrument.Alignments.Imaging.PiaGain2" versus
            /// "Instrument.Alignments.Imaging.PiaOffset2".
            /// </summary>
            public static class PiaOffset0
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaOffset0";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class PiaOffset1
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaOffset1";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Prefix matching on "Instrument.Alignments.Imaging.Pia" would catch all eight gain
            /// and offset keys at once, because they share that start.
            /// </summary>
            public static class PiaOffset2
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaOffset2";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Closes the numbered offsets; like the gains, it is a leaf with no nested classes.
            /// </summary>
            public static class PiaOffset3
            {
                public const string AsString = "Instrument.Alignments.Imaging.PiaOffset3";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// A single leaf between the numbered groups and the FlyTimeCompensation family.
            /// Declaration order has no effect on any string, so reordering classes here changes no
            /// key.
            /// </summary>
            public static class RestartScanAfterStageMove
            {
                /// <summary>
                /// Its key has four segments: Instrument, Alignments, Imaging and the class name.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Imaging.RestartScanAfterStageMove";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// The underscore and suffix are kept verbatim in the key. The _I ending appears only
            /// on this class, while the rest of the family ends in _Raster_E or _E.
            /// </summary>
            public static class FlyTimeCompensationUserFlyTime_I
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationUserFlyTime_I";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Starts the _Raster_E set: Acq, BeamBlank and ScanDelay each come in C1 and C2 forms,
            /// plus one UserFlyTime, giving seven keys that differ only in the middle of the name.
            /// </summary>
            public static class FlyTimeCompensationAcqC1_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationAcqC1_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Same as the class above except C2 in place of C1. The character that separates them
            /// sits deep inside a long literal, so it is easy to mistype unnoticed.
            /// </summary>
            public static class FlyTimeCompensationAcqC2_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationAcqC2_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class FlyTimeCompensationBeamBlankC1_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationBeamBlankC1_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class FlyTimeCompensationBeamBlankC2_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationBeamBlankC2_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// ScanDelay pair of the _Raster_E set; it follows the same C1 then C2 order as the Acq
            /// and BeamBlank pairs.
            /// </summary>
            public static class FlyTimeCompensationScanDelayC1_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationScanDelayC1_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class FlyTimeCompensationScanDelayC2_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationScanDelayC2_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Completes the _Raster_E set of seven. Apart from the suffix, its name matches
            /// FlyTimeCompensationUserFlyTime_I above and FlyTimeCompensationUserFlyTime_E below.
            /// </summary>
            public static class FlyTimeCompensationUserFlyTime_Raster_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationUserFlyTime_Raster_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Starts the plain _E set, which has the same seven names without Raster.
            /// FlyTimeCompensationAcqC1_E and FlyTimeCompensationAcqC1_Raster_E are distinct keys,
            /// and a prefix test on "...FlyTimeCompensationAcqC1" would match both.
            /// </summary>
            public static class FlyTimeCompensationAcqC1_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationAcqC1_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class FlyTimeCompensationAcqC2_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationAcqC2_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// An exact string comparison separates this key from its _Raster_E twin. A comparison
            /// that trims or ignores the suffix would not.
            /// </summary>
            public static class FlyTimeCompensationBeamBlankC1_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationBeamBlankC1_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class FlyTimeCompensationBeamBlankC2_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationBeamBlankC2_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Mirrors FlyTimeCompensationScanDelayC1_Raster_E; the two lists can be checked
            /// against each other line by line.
            /// </summary>
            public static class FlyTimeCompensationScanDelayC1_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationScanDelayC1_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class FlyTimeCompensationScanDelayC2_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationScanDelayC2_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Ends the FlyTimeCompensation family, which has fifteen keys: one _I, seven _Raster_E
            /// and seven _E.
            /// </summary>
            public static class FlyTimeCompensationUserFlyTime_E
            {
                public const string AsString = "Instrument.Alignments.Imaging.FlyTimeCompensationUserFlyTime_E";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// ScanAlignment, PatternAlignment, SpotAlignment and TofAlignment are sibling leaves
            /// that share the Alignment suffix, so their AsString is the full key and nothing nests
            /// further.
            /// </summary>
            public static class ScanAlignment
            {
                public const string AsString = "Instrument.Alignments.Imaging.ScanAlignment";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class PatternAlignment
            {
                public const string AsString = "Instrument.Alignments.Imaging.PatternAlignment";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            public static class SpotAlignment
            {
                public const string AsString = "Instrument.Alignments.Imaging.SpotAlignment";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Like the other leaves, this is a static class with a constant and a method and no
            /// fields or constructor, so nothing needs initialising before use.
            /// </summary>
            public static class TofAlignment
            {
                public const string AsString = "Instrument.Alignments.Imaging.TofAlignment";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
            /// <summary>
            /// Last child of Imaging. The brace after it closes the Imaging prefix, so the next
            /// class is back at the Alignments level.
            /// </summary>
            public static class CrossOverSettings
            {
                /// <summary>
                /// Final Imaging key, four segments deep like every other Imaging leaf.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Imaging.CrossOverSettings";
                
                public static string ToString()
                {
                    return AsString;
                }
            }
        }
        
        /// <summary>
        /// Sits directly under Alignments, beside Imaging and Options, so its key has only three
        /// segments: "Instrument.Alignments.MicroscopePersistency".
        /// </summary>
        public static class MicroscopePersistency
        {
            /// <summary>
            /// The shortest leaf key in the tree. No child class is declared, so no deeper path
            /// starts from this one.
            /// </summary>
            public const string AsString = "Instrument.Alignments.MicroscopePersistency";
            
            public static string ToString()
            {
                return AsString;
            }
        }
        
        public static partial class Options
        {
            /// <summary>
            /// Group whose children are themselves groups, which gives keys of five or six
            /// segments.
            /// Instrument.Alignments.Options.HotStage1000.RampLimitation.TemperatureRampLimit, for
            /// example, has six.
            /// </summary>
            public const string AsString = "Instrument.Alignments.Options";
            
            /// <summary>
            /// Returns only "Instrument.Alignments.Options". Every option key below begins with
            /// this text plus a dot.
            /// </summary>
            public static string ToString()
            {
                return AsString;
            }
            
            /// <summary>
            /// Both a key in its own right, through its AsString, and the prefix of four child
            /// keys. The parent string and each child string exist side by side as separate
            /// constants.
            /// </summary>
            public static class AutoMountedPLA
            {
                public const string AsString = "Instrument.Alignments.Options.AutoMountedPLA";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                /// <summary>
                /// ShiftUp, ShiftDown, ShiftAside and ApproachPosition are the four children. The
                /// parent's name is repeated inside each literal, so moving or renaming this group
                /// means editing five strings.
                /// </summary>
                public static class ShiftUp
                {
                    public const string AsString = "Instrument.Alignments.Options.AutoMountedPLA.ShiftUp";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ShiftDown
                {
                    public const string AsString = "Instrument.Alignments.Options.AutoMountedPLA.ShiftDown";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Its key is "Instrument.Alignments.Options.AutoMountedPLA.ShiftAside", five
                /// segments deep.
                /// </summary>
                public static class ShiftAside
                {
                    public const string AsString = "Instrument.Alignments.Options.AutoMountedPLA.ShiftAside";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Last child of AutoMountedPLA, and the only one whose name does not start with
                /// Shift.
                /// </summary>
                public static class ApproachPosition
                {
                    public const string AsString = "Instrument.Alignments.Options.AutoMountedPLA.ApproachPosition";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// A group with one child. The child's name repeats the group name,
            /// BIPS.BIPSNeedleTipDistanceFromPolePiece, and the key keeps that repetition as
            /// written.
            /// </summary>
            public static class BIPS
            {
                public const string AsString = "Instrument.Alignments.Options.BIPS";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class BIPSNeedleTipDistanceFromPolePiece
                {
                    /// <summary>
                    /// The parent name appears twice in this literal, once as its own segment and
                    /// once inside the leaf name. A rename of BIPS has to touch both places.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Options.BIPS.BIPSNeedleTipDistanceFromPolePiece";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Another group with a single child whose name repeats the parent's.
            /// </summary>
            public static class CapProbe
            {
                public const string AsString = "Instrument.Alignments.Options.CapProbe";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                /// <summary>
                /// Its key ends "CapProbe.CapProbeResetValues", with the parent segment followed by
                /// the repeated name.
                /// </summary>
                public static class CapProbeResetValues
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbe.CapProbeResetValues";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// A sibling of CapProbe, not its child, yet "Instrument.Alignments.Options.CapProbe"
            /// is a prefix of this key. A prefix test meant for CapProbe must include the trailing
            /// dot, or it will also match all seven CapProbeSDB keys.
            /// </summary>
            public static class CapProbeSDB
            {
                public const string AsString = "Instrument.Alignments.Options.CapProbeSDB";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class MeasurementPositionOffset
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.MeasurementPositionOffset";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// EnablePower and Present are the first two leaves after
                /// MeasurementPositionOffset; all six children are flat, with no deeper nesting.
                /// </summary>
                public static class EnablePower
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.EnablePower";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class Present
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.Present";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// LimitNear and LimitFar form a pair that differs only in the last word.
                /// </summary>
                public static class LimitNear
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.LimitNear";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class LimitFar
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.LimitFar";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Voltage is a prefix of VoltageTolerance in both the class name and the key, so
                /// only a whole-string comparison separates "...CapProbeSDB.Voltage" from
                /// "...CapProbeSDB.VoltageTolerance".
                /// </summary>
                public static class Voltage
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.Voltage";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class VoltageTolerance
                {
                    public const string AsString = "Instrument.Alignments.Options.CapProbeSDB.VoltageTolerance";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Two children that share the IRScan prefix, IRScanRotation and IRScanField.
            /// </summary>
            public static class NavCam
            {
                public const string AsString = "Instrument.Alignments.Options.NavCam";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class IRScanRotation
                {
                    public const string AsString = "Instrument.Alignments.Options.NavCam.IRScanRotation";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Its key is "Instrument.Alignments.Options.NavCam.IRScanField", the same path a
                /// caller writes in code, with dots in both.
                /// </summary>
                public static class IRScanField
                {
                    public const string AsString = "Instrument.Alignments.Options.NavCam.IRScanField";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Holds one long-named child, whose key is the longest literal in this group.
            /// </summary>
            public static class Manipulator
            {
                public const string AsString = "Instrument.Alignments.Options.Manipulator";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class NeedleExchangeAndCalibrationAlignmentInProgress
                {
                    public const string AsString = "Instrument.Alignments.Options.Manipulator.NeedleExchangeAndCalibrationAlignmentInProgress";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// The digit and the letter belong to a single segment, "Navigation3D". Nothing in the
            /// key splits them, and they count as one name when segments are compared.
            /// </summary>
            public static class Navigation3D
            {
                public const string AsString = "Instrument.Alignments.Options.Navigation3D";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class CameraAngle
                {
                    public const string AsString = "Instrument.Alignments.Options.Navigation3D.CameraAngle";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Second of the two Navigation3D children; it follows CameraAngle in the same
                /// five-segment form.
                /// </summary>
                public static class WorkingDistanceZero
                {
                    public const string AsString = "Instrument.Alignments.Options.Navigation3D.WorkingDistanceZero";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Two children that share the ResetT1Dose prefix and differ only in Illegal versus
            /// Total.
            /// </summary>
            public static class EColumnShutter
            {
                public const string AsString = "Instrument.Alignments.Options.EColumnShutter";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class ResetT1DoseIllegal
                {
                    public const string AsString = "Instrument.Alignments.Options.EColumnShutter.ResetT1DoseIllegal";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ResetT1DoseTotal
                {
                    public const string AsString = "Instrument.Alignments.Options.EColumnShutter.ResetT1DoseTotal";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Largest group in the tree, with twenty leaf children and no nested groups. Several
            /// names share prefixes, so lookups need whole-key comparison.
            /// </summary>
            public static class HotStageMEMS
            {
                public const string AsString = "Instrument.Alignments.Options.HotStageMEMS";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                /// <summary>
                /// ChipR0, ChipR0Default and ChipR0Limits share a start, so
                /// "...HotStageMEMS.ChipR0" is a prefix of the other two keys. The same holds for
                /// ChipTCR with ChipTCRDefault and ChipTCRLimits.
                /// </summary>
                public static class ChipR0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.ChipR0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ChipTCR
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.ChipTCR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// OutputVoltageMax and OutputVoltageAirMax differ only by the inserted word Air.
                /// TemperatureMax and TemperatureAirMax below follow the same pattern.
                /// </summary>
                public static class OutputVoltageMax
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.OutputVoltageMax";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class OutputVoltageAirMax
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.OutputVoltageAirMax";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class TemperatureMax
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.TemperatureMax";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class TemperatureAirMax
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.TemperatureAirMax";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// The Default and Limits variants are separate constants from ChipR0 itself, and
                /// nothing in this tree ties their values together.
                /// </summary>
                public static class ChipR0Default
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.ChipR0Default";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ChipR0Limits
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.ChipR0Limits";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ChipTCRDefault
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.ChipTCRDefault";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ChipTCRLimits
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.ChipTCRLimits";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// TemperatureRampMax ends in Max like the voltage and temperature keys above, but
                /// it has no Air counterpart in this group.
                /// </summary>
                public static class TemperatureRampMax
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.TemperatureRampMax";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class SampleBiasLimits
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.SampleBiasLimits";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class PulseDurationMax
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.PulseDurationMax";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Upper and Lower range-change keys form a pair whose names differ only in their
                /// first word, and both end in Limits.
                /// </summary>
                public static class UpperCurrentRangeChangeResistanceThresholdLimits
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.UpperCurrentRangeChangeResistanceThresholdLimits";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class LowerCurrentRangeChangeResistanceThresholdLimits
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.LowerCurrentRangeChangeResistanceThresholdLimits";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Starts five Calibration...History keys that follow one naming pattern, in which
                /// only the middle word changes.
                /// </summary>
                public static class CalibrationR0History
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.CalibrationR0History";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CalibrationTCRHistory
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.CalibrationTCRHistory";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CalibrationDateHistory
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.CalibrationDateHistory";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CalibrationChipIdHistory
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.CalibrationChipIdHistory";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Ends the HotStageMEMS group. Its key is the last of the twenty that begin
                /// "Instrument.Alignments.Options.HotStageMEMS.".
                /// </summary>
                public static class CalibrationDescriptionHistory
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStageMEMS.CalibrationDescriptionHistory";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Its six children use the same names as HotStage's six further down, StageCode
            /// through BaseTemperature. The keys stay distinct only through the ColdStage or
            /// HotStage segment.
            /// </summary>
            public static class ColdStage
            {
                /// <summary>
                /// "Instrument.Alignments.Options.ColdStage" is a prefix of the ColdStageStandalone
                /// and ColdStageSTEM keys, so a prefix test for this group needs the trailing dot.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Options.ColdStage";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class StageCode
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStage.StageCode";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class TemperatureAtSensor
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStage.TemperatureAtSensor";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Same class name as HotStage.CalibrationInProgress. Inside C# code the two are
                /// told apart only by the enclosing class.
                /// </summary>
                public static class CalibrationInProgress
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStage.CalibrationInProgress";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ControlToSensor
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStage.ControlToSensor";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CommitModel
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStage.CommitModel";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Last of the six shared names; its key ends "ColdStage.BaseTemperature".
                /// </summary>
                public static class BaseTemperature
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStage.BaseTemperature";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Twelve children whose names are repeated exactly in ColdStageSTEM. RCR here is
            /// "...ColdStageStandalone.RCR" and there "...ColdStageSTEM.RCR", so code naming just
            /// RCR must qualify it by its parent class.
            /// </summary>
            public static class ColdStageStandalone
            {
                public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                /// <summary>
                /// First of twelve short upper-case leaves. The name is kept verbatim as the last
                /// segment of the key.
                /// </summary>
                public static class RCR
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.RCR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RPN
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.RPN";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RNB
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.RNB";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CCR
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.CCR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CNO
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.CNO";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// RPNUC, RNBUC and CCRUC add UC to RPN, RNB and CCR above, so each shorter key is
                /// a prefix of its longer partner.
                /// </summary>
                public static class RPNUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.RPNUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RNBUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.RNBUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CCRUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.CCRUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// RDPUC ends in UC like the three before it, but it has no shorter sibling named
                /// without the suffix.
                /// </summary>
                public static class RDPUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.RDPUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class DPOFS
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.DPOFS";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// DPOFS is not a prefix of DPCONOFS; the two share only their first two letters.
                /// </summary>
                public static class DPCONOFS
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.DPCONOFS";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Last child of ColdStageStandalone. The next class, ColdStageSTEM, starts the
                /// same list over under a different parent segment.
                /// </summary>
                public static class FRCOR
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageStandalone.FRCOR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Declares the same twelve children, in the same order, as ColdStageStandalone.
            /// Nothing checks that the two lists stay aligned, so a name added to one must be added
            /// to the other by hand.
            /// </summary>
            public static class ColdStageSTEM
            {
                /// <summary>
                /// Differs from the ColdStageStandalone key only in the final segment, so every
                /// child key differs in that segment too.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class RCR
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.RCR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RPN
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.RPN";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RNB
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.RNB";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CCR
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.CCR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CNO
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.CNO";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RPNUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.RPNUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RNBUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.RNBUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Matches ColdStageStandalone.CCRUC except for the parent segment in the literal.
                /// </summary>
                public static class CCRUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.CCRUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RDPUC
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.RDPUC";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class DPOFS
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.DPOFS";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class DPCONOFS
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.DPCONOFS";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Closes ColdStageSTEM; its key is the STEM twin of
                /// "...ColdStageStandalone.FRCOR".
                /// </summary>
                public static class FRCOR
                {
                    public const string AsString = "Instrument.Alignments.Options.ColdStageSTEM.FRCOR";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Same six child names as ColdStage. It is also a prefix of the HotStage1000S,
            /// HotStage1000 and HotStage1400 keys, so group tests on this prefix need the trailing
            /// dot.
            /// </summary>
            public static class HotStage
            {
                public const string AsString = "Instrument.Alignments.Options.HotStage";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                /// <summary>
                /// Shares its name with ColdStage.StageCode. The literal here carries "HotStage" in
                /// place of "ColdStage".
                /// </summary>
                public static class StageCode
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage.StageCode";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class TemperatureAtSensor
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage.TemperatureAtSensor";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CalibrationInProgress
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage.CalibrationInProgress";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class ControlToSensor
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage.ControlToSensor";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class CommitModel
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage.CommitModel";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Last HotStage child; the brace after it returns to the Options level.
                /// </summary>
                public static class BaseTemperature
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage.BaseTemperature";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Has the same members as HotStage1000 except AutoBias: RampLimitation, nine keys RCA0
            /// to RCC2 and CalibrationRCOffset. "...Options.HotStage1000" is a prefix of this
            /// group's key.
            /// </summary>
            public static class HotStage1000S
            {
                public const string AsString = "Instrument.Alignments.Options.HotStage1000S";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                /// <summary>
                /// A nested group with one child, giving the deepest keys under HotStage1000S.
                /// </summary>
                public static class RampLimitation
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RampLimitation";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    /// <summary>
                    /// Six segments deep: Instrument, Alignments, Options, HotStage1000S,
                    /// RampLimitation, TemperatureRampLimit.
                    /// </summary>
                    public static class TemperatureRampLimit
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RampLimitation.TemperatureRampLimit";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
                /// <summary>
                /// First of nine keys laid out as a grid of letters A, B, C and digits 0, 1, 2,
                /// running RCA0, RCA1, RCA2, RCB0 up to RCC2. Each is its own class, so choosing
                /// one by letter and digit is left to the caller.
                /// </summary>
                public static class RCA0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCA0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCA1
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCA1";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCA2
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCA2";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCB0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCB0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCB1
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCB1";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCB2
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCB2";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// The C row of the grid. Only the fourth character of the name, together with the
                /// trailing digit, separates these from the A and B rows.
                /// </summary>
                public static class RCC0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCC0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCC1
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCC1";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCC2
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.RCC2";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Ends HotStage1000S. The name contains RC but, unlike the nine grid keys, carries
                /// no letter-digit pair.
                /// </summary>
                public static class CalibrationRCOffset
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000S.CalibrationRCOffset";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            /// <summary>
            /// Mirrors HotStage1000S and adds the AutoBias group. Its key lacks the trailing S,
            /// which is why the HotStage1000S key begins with this one.
            /// </summary>
            public static class HotStage1000
            {
                public const string AsString = "Instrument.Alignments.Options.HotStage1000";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static class RampLimitation
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RampLimitation";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    /// <summary>
                    /// Same leaf name as under HotStage1000S. Only the stage segment differs
                    /// between the two six-segment keys.
                    /// </summary>
                    public static class TemperatureRampLimit
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.RampLimitation.TemperatureRampLimit";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
                /// <summary>
                /// Group of six leaves: RangeSwitchThreshold and RangeSwitchHysteresis, then four
                /// bias keys.
                /// </summary>
                public static class AutoBias
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    /// <summary>
                    /// Threshold and Hysteresis share the RangeSwitch prefix, so
                    /// "...AutoBias.RangeSwitch" would match both.
                    /// </summary>
                    public static class RangeSwitchThreshold
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias.RangeSwitchThreshold";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class RangeSwitchHysteresis
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias.RangeSwitchHysteresis";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// The four bias keys combine Lower or Higher with Sample or Shield, giving
                    /// LowerTemperatureSampleBias, LowerTemperatureShieldBias,
                    /// HigherTemperatureSampleBias and HigherTemperatureShieldBias.
                    /// </summary>
                    public static class LowerTemperatureSampleBias
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias.LowerTemperatureSampleBias";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class LowerTemperatureShieldBias
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias.LowerTemperatureShieldBias";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    public static class HigherTemperatureSampleBias
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias.HigherTemperatureSampleBias";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Last AutoBias leaf; its key is six segments deep, like TemperatureRampLimit
                    /// above.
                    /// </summary>
                    public static class HigherTemperatureShieldBias
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1000.AutoBias.HigherTemperatureShieldBias";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
                /// <summary>
                /// Repeats the nine-key grid of HotStage1000S under this parent. RCA0 here and
                /// HotStage1000S.RCA0 are distinct constants with distinct text.
                /// </summary>
                public static class RCA0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCA0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCA1
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCA1";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCA2
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCA2";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCB0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCB0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCB1
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCB1";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCB2
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCB2";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCC0
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCC0";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCC1
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCC1";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static class RCC2
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.RCC2";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                /// <summary>
                /// Counterpart of HotStage1000S.CalibrationRCOffset and the last member of
                /// HotStage1000.
                /// </summary>
                public static class CalibrationRCOffset
                {
                    public const string AsString = "Instrument.Alignments.Options.HotStage1000.CalibrationRCOffset";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
            public static partial class HotStage1400
            {
                /// <summary>
                /// Its nested RampLimitation holds four threshold keys in place of the single
                /// TemperatureRampLimit used by HotStage1000 and HotStage1000S. Like them, its key
                /// starts with the HotStage prefix.
                /// </summary>
                public const string AsString = "Instrument.Alignments.Options.HotStage1400";
                
                public static string ToString()
                {
                    return AsString;
                }
                
                public static partial class RampLimitation
                {
                    /// <summary>
                    /// Same segment name as the RampLimitation groups under HotStage1000 and
                    /// HotStage1000S; the three keys differ only in the stage segment.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.Options.HotStage1400.RampLimitation";
                    
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    /// <summary>
                    /// First of four TemperatureRampLimit keys, each ending in a different
                    /// threshold phrase. All four share "...RampLimitation.TemperatureRampLimit" as
                    /// a prefix, so only whole-key comparison picks one.
                    /// </summary>
                    public static class TemperatureRampLimitBelowLowThreshold
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1400.RampLimitation.TemperatureRampLimitBelowLowThreshold";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// LowThreshold is not a prefix of BelowLowThreshold or AboveLowThreshold. The
                    /// shared part ends at TemperatureRampLimit.
                    /// </summary>
                    public static class TemperatureRampLimitLowThreshold
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1400.RampLimitation.TemperatureRampLimitLowThreshold";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Above and Below versions of the low-threshold key differ only in their first
                    /// word after TemperatureRampLimit.
                    /// </summary>
                    public static class TemperatureRampLimitAboveLowThreshold
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1400.RampLimitation.TemperatureRampLimitAboveLowThreshold";
                        
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                    /// <summary>
                    /// Last class in the tree. Its key has six segments and, like every other, is
                    /// fixed at compile time.
                    /// </summary>
                    public static class TemperatureRampLimitHighThreshold
                    {
                        public const string AsString = "Instrument.Alignments.Options.HotStage1400.RampLimitation.TemperatureRampLimitHighThreshold";
                        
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
