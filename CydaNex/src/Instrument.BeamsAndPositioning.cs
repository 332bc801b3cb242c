/*
 * Builds a tree of nested static classes whose only job is to hand out string keys. Each class
 * that declares AsString holds a constant equal to the dotted chain of its enclosing class names,
 * ending in its own name, plus a static ToString that returns that same constant. Callers reach a
 * key by walking the nesting, as in Instrument.Positioning.Options.StageHires.AsString, so the
 * compiler checks the path while the value stays a plain string. The classes hold no state, so no
 * call order matters, and because the keys are const they also work as switch case labels and
 * attribute arguments.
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
                /// AperturesBAA is both a key and a parent. It has its own AsString and nests Index
                /// and Homed, whose keys extend it by one segment, so the parent key followed by a
                /// dot is a prefix of each child key. ToString here is static and takes no
                /// parameters, so it is called on the type, as AperturesBAA.ToString(), and returns
                /// exactly AsString. A static class has no instances to call it on.
                /// </summary>
                public static class AperturesBAA { public const string AsString = "Instrument.Beams.IonBeam.AperturesBAA"; public static string ToString() { return AsString; }
                    /// <summary>
                    /// The compiler does not derive this literal from the nesting; it is typed by
                    /// hand. Tracing it: Instrument, then Beams, then IonBeam, then AperturesBAA,
                    /// then Index, joined with dots, gives
                    /// "Instrument.Beams.IonBeam.AperturesBAA.Index". If this class is moved or
                    /// renamed, its string keeps the old path until the literal is edited to match.
                    /// </summary>
                    public static class Index { public const string AsString = "Instrument.Beams.IonBeam.AperturesBAA.Index"; public static string ToString() { return AsString; } }
                    /// <summary>
                    /// To add a sibling, copy the parent's string
                    /// "Instrument.Beams.IonBeam.AperturesBAA", append a dot and the new class
                    /// name, and add a ToString returning AsString, the same shape as Index and
                    /// Homed.
                    /// </summary>
                    public static class Homed { public const string AsString = "Instrument.Beams.IonBeam.AperturesBAA.Homed"; public static string ToString() { return AsString; } }
                }
                /// <summary>
                /// This class sits directly under IonBeam and not under AperturesBAA, so its key
                /// has four dot-separated segments, one fewer than Index or Homed. The number of
                /// segments always equals how deeply the class is nested, counting Instrument as
                /// the first.
                /// </summary>
                public static class LargeBeamCurrentSwitchPoint { public const string AsString = "Instrument.Beams.IonBeam.LargeBeamCurrentSwitchPoint"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// nameof(Instrument.Beams.Optics) would yield only "Optics". The full dotted path
            /// therefore has to be written out in each literal to carry the parent segments.
            /// </summary>
            public static class Optics { public const string AsString = "Instrument.Beams.Optics"; public static string ToString() { return AsString; }
                /// <summary>
                /// Leaf names such as UHRAmpTurns go into the key verbatim, with the same letters
                /// and casing as the class name. Case-sensitive string comparisons elsewhere will
                /// therefore only match the exact spelling used here.
                /// </summary>
                public static class UHRAmpTurns { public const string AsString = "Instrument.Beams.Optics.UHRAmpTurns"; public static string ToString() { return AsString; } }
                public static class ScanFieldX { public const string AsString = "Instrument.Beams.Optics.ScanFieldX"; public static string ToString() { return AsString; } }
                public static class UHRManualExcitation { public const string AsString = "Instrument.Beams.Optics.UHRManualExcitation"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// Pos appears both here and under InfraredBeam. Their keys differ only in the parent
            /// segment, "Instrument.Beams.OpticalBeam.Pos" versus
            /// "Instrument.Beams.InfraredBeam.Pos", so a reference must name the parent class to
            /// get the intended string.
            /// </summary>
            public static class OpticalBeam { public const string AsString = "Instrument.Beams.OpticalBeam"; public static string ToString() { return AsString; }
                public static class Pos { public const string AsString = "Instrument.Beams.OpticalBeam.Pos"; public static string ToString() { return AsString; } }
                /// <summary>
                /// OverlayObjects nests five leaves one level deeper than the other OpticalBeam
                /// members. EucentricPosition, for example, traces to a five-segment key:
                /// "Instrument.Beams.OpticalBeam.OverlayObjects.EucentricPosition".
                /// </summary>
                public static class OverlayObjects { public const string AsString = "Instrument.Beams.OpticalBeam.OverlayObjects"; public static string ToString() { return AsString; }
                    public static class EucentricPosition { public const string AsString = "Instrument.Beams.OpticalBeam.OverlayObjects.EucentricPosition"; public static string ToString() { return AsString; } }
                    public static class PolePiece { public const string AsString = "Instrument.Beams.OpticalBeam.OverlayObjects.PolePiece"; public static string ToString() { return AsString; } }
                    /// <summary>
                    /// The underscore in EDS_StandardInserted is part of a single key segment and
                    /// is kept verbatim in the string, like the other underscore-named leaves
                    /// beside it. It does not act as a level separator; only dots separate levels.
                    /// </summary>
                    public static class EDS_StandardInserted { public const string AsString = "Instrument.Beams.OpticalBeam.OverlayObjects.EDS_StandardInserted"; public static string ToString() { return AsString; } }
                    public static class EDS_SuperInserted { public const string AsString = "Instrument.Beams.OpticalBeam.OverlayObjects.EDS_SuperInserted"; public static string ToString() { return AsString; } }
                    public static class EBSD_FullInserted { public const string AsString = "Instrument.Beams.OpticalBeam.OverlayObjects.EBSD_FullInserted"; public static string ToString() { return AsString; } }
                }
                /// <summary>
                /// Resolution is also declared under IRCamera, OpticalMicroscope and NavCam. That
                /// gives four distinct keys whose last segment is the same, each told apart only by
                /// the camera or beam segment before it.
                /// </summary>
                public static class Resolution { public const string AsString = "Instrument.Beams.OpticalBeam.Resolution"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// InfraredBeam and IRCamera both declare MUIWorkingDistance, HorizontalFieldWidth,
            /// RefractiveIndex, Depth and ZoomIRC. Choosing the wrong parent still compiles but
            /// yields a different string, for example "Instrument.Beams.InfraredBeam.Depth" instead
            /// of "Instrument.Beams.IRCamera.Depth".
            /// </summary>
            public static class InfraredBeam { public const string AsString = "Instrument.Beams.InfraredBeam"; public static string ToString() { return AsString; }
                /// <summary>
                /// Scanning nests Resolutions in the plural, so its key
                /// "Instrument.Beams.InfraredBeam.Scanning.Resolutions" equals none of the singular
                /// Resolution keys declared under the other beam classes.
                /// </summary>
                public static class Scanning { public const string AsString = "Instrument.Beams.InfraredBeam.Scanning"; public static string ToString() { return AsString; }
                    public static class Resolutions { public const string AsString = "Instrument.Beams.InfraredBeam.Scanning.Resolutions"; public static string ToString() { return AsString; } }
                }
                /// <summary>
                /// BrightFieldValue and BrightFieldIsOn, and likewise the two DarkField classes,
                /// are separate flat keys. Nothing in these classes ties a Value key to its IsOn
                /// key, so each must be referenced on its own.
                /// </summary>
                public static class BrightFieldValue { public const string AsString = "Instrument.Beams.InfraredBeam.BrightFieldValue"; public static string ToString() { return AsString; } }
                public static class BrightFieldIsOn { public const string AsString = "Instrument.Beams.InfraredBeam.BrightFieldIsOn"; public static string ToString() { return AsString; } }
                public static class DarkFieldValue { public const string AsString = "Instrument.Beams.InfraredBeam.DarkFieldValue"; public static string ToString() { return AsString; } }
                public static class DarkFieldIsOn { public const string AsString = "Instrument.Beams.InfraredBeam.DarkFieldIsOn"; public static string ToString() { return AsString; } }
                public static class Pos { public const string AsString = "Instrument.Beams.InfraredBeam.Pos"; public static string ToString() { return AsString; } }
                /// <summary>
                /// WorkingDistance exists only under InfraredBeam, while MUIWorkingDistance exists
                /// under both InfraredBeam and IRCamera. These are three different keys, and
                /// IRCamera has no plain WorkingDistance key.
                /// </summary>
                public static class WorkingDistance { public const string AsString = "Instrument.Beams.InfraredBeam.WorkingDistance"; public static string ToString() { return AsString; } }
                public static class MUIWorkingDistance { public const string AsString = "Instrument.Beams.InfraredBeam.MUIWorkingDistance"; public static string ToString() { return AsString; } }
                public static class HorizontalFieldWidth { public const string AsString = "Instrument.Beams.InfraredBeam.HorizontalFieldWidth"; public static string ToString() { return AsString; } }
                public static class RefractiveIndex { public const string AsString = "Instrument.Beams.InfraredBeam.RefractiveIndex"; public static string ToString() { return AsString; } }
                public static class Depth { public const string AsString = "Instrument.Beams.InfraredBeam.Depth"; public static string ToString() { return AsString; } }
                public static class ZoomIRC { public const string AsString = "Instrument.Beams.InfraredBeam.ZoomIRC"; public static string ToString() { return AsString; } }
                public static class HiResOpticalNavigationMode { public const string AsString = "Instrument.Beams.InfraredBeam.HiResOpticalNavigationMode"; public static string ToString() { return AsString; } }
                /// <summary>
                /// Although its name begins with NavCam, this class is nested in InfraredBeam, so
                /// its key is "Instrument.Beams.InfraredBeam.NavCamDefaultDatasource" and does not
                /// start with the NavCam prefix "Instrument.Beams.NavCam".
                /// </summary>
                public static class NavCamDefaultDatasource { public const string AsString = "Instrument.Beams.InfraredBeam.NavCamDefaultDatasource"; public static string ToString() { return AsString; } }
                public static class IdsCameraLightSwitchAllowed { public const string AsString = "Instrument.Beams.InfraredBeam.IdsCameraLightSwitchAllowed"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// IRCamera repeats five leaf names from InfraredBeam and adds Resolution. Its keys all
            /// begin "Instrument.Beams.IRCamera.", for example "Instrument.Beams.IRCamera.ZoomIRC".
            /// </summary>
            public static class IRCamera { public const string AsString = "Instrument.Beams.IRCamera"; public static string ToString() { return AsString; }
                public static class MUIWorkingDistance { public const string AsString = "Instrument.Beams.IRCamera.MUIWorkingDistance"; public static string ToString() { return AsString; } }
                public static class HorizontalFieldWidth { public const string AsString = "Instrument.Beams.IRCamera.HorizontalFieldWidth"; public static string ToString() { return AsString; } }
                public static class RefractiveIndex { public const string AsString = "Instrument.Beams.IRCamera.RefractiveIndex"; public static string ToString() { return AsString; } }
                public static class Depth { public const string AsString = "Instrument.Beams.IRCamera.Depth"; public static string ToString() { return AsString; } }
                public static class ZoomIRC { public const string AsString = "Instrument.Beams.IRCamera.ZoomIRC"; public static string ToString() { return AsString; } }
                public static class Resolution { public const string AsString = "Instrument.Beams.IRCamera.Resolution"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// HorizontalFieldWidth here is one of four keys with that last segment, alongside
            /// InfraredBeam, IRCamera and NavCam. This one traces to
            /// "Instrument.Beams.OpticalMicroscope.HorizontalFieldWidth".
            /// </summary>
            public static class OpticalMicroscope { public const string AsString = "Instrument.Beams.OpticalMicroscope"; public static string ToString() { return AsString; }
                public static class HorizontalFieldWidth { public const string AsString = "Instrument.Beams.OpticalMicroscope.HorizontalFieldWidth"; public static string ToString() { return AsString; } }
                public static class Resolution { public const string AsString = "Instrument.Beams.OpticalMicroscope.Resolution"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// NavCam keys have four segments, such as "Instrument.Beams.NavCam.TakeNavCamHdr". The
            /// repeated "NavCam" inside that leaf name is kept as spelled and adds no level.
            /// </summary>
            public static class NavCam { public const string AsString = "Instrument.Beams.NavCam"; public static string ToString() { return AsString; }
                public static class TakeNavCamHdr { public const string AsString = "Instrument.Beams.NavCam.TakeNavCamHdr"; public static string ToString() { return AsString; } }
                public static class HorizontalFieldWidth { public const string AsString = "Instrument.Beams.NavCam.HorizontalFieldWidth"; public static string ToString() { return AsString; } }
                public static class Resolution { public const string AsString = "Instrument.Beams.NavCam.Resolution"; public static string ToString() { return AsString; } }
            }
        }

        /// <summary>
        /// Positioning is nested directly in Instrument, beside Beams rather than inside it, so its
        /// own key and every descendant key start with "Instrument.Positioning" and contain no
        /// Beams segment.
        /// </summary>
        public static class Positioning { public const string AsString = "Instrument.Positioning"; public static string ToString() { return AsString; }
            /// <summary>
            /// Options holds the largest group of keys. The order in which its classes are declared
            /// has no effect on any value, so new keys can go anywhere inside it as long as their
            /// literals begin "Instrument.Positioning.Options.".
            /// </summary>
            public static class Options { public const string AsString = "Instrument.Positioning.Options"; public static string ToString() { return AsString; }
                public static class PosEnableRotationMaps { public const string AsString = "Instrument.Positioning.Options.PosEnableRotationMaps"; public static string ToString() { return AsString; } }
                public static class PosSpecimenUserOffsetR { public const string AsString = "Instrument.Positioning.Options.PosSpecimenUserOffsetR"; public static string ToString() { return AsString; } }
                public static class PosHomeOffsetsDirty { public const string AsString = "Instrument.Positioning.Options.PosHomeOffsetsDirty"; public static string ToString() { return AsString; } }
                /// <summary>
                /// PretiltedSurface nests three leaves. IsPretiltedSample, for instance, traces to
                /// the five-segment key
                /// "Instrument.Positioning.Options.PretiltedSurface.IsPretiltedSample".
                /// </summary>
                public static class PretiltedSurface { public const string AsString = "Instrument.Positioning.Options.PretiltedSurface"; public static string ToString() { return AsString; }
                    public static class IsPretiltedSample { public const string AsString = "Instrument.Positioning.Options.PretiltedSurface.IsPretiltedSample"; public static string ToString() { return AsString; } }
                    public static class RecommendedPretiltAngle { public const string AsString = "Instrument.Positioning.Options.PretiltedSurface.RecommendedPretiltAngle"; public static string ToString() { return AsString; } }
                    public static class SurfaceNormalRotationAngle { public const string AsString = "Instrument.Positioning.Options.PretiltedSurface.SurfaceNormalRotationAngle"; public static string ToString() { return AsString; } }
                }
                public static class PosAction { public const string AsString = "Instrument.Positioning.Options.PosAction"; public static string ToString() { return AsString; } }
                public static class PosActionImage { public const string AsString = "Instrument.Positioning.Options.PosActionImage"; public static string ToString() { return AsString; } }
                public static class PosActionTrackZ { public const string AsString = "Instrument.Positioning.Options.PosActionTrackZ"; public static string ToString() { return AsString; } }
                public static class PosMoveCompleted { public const string AsString = "Instrument.Positioning.Options.PosMoveCompleted"; public static string ToString() { return AsString; } }
                public static class PosZFWDCalibrated { public const string AsString = "Instrument.Positioning.Options.PosZFWDCalibrated"; public static string ToString() { return AsString; } }
                public static class PosZFWDLinkAllowed { public const string AsString = "Instrument.Positioning.Options.PosZFWDLinkAllowed"; public static string ToString() { return AsString; } }
                public static class PosReLinkRecommended { public const string AsString = "Instrument.Positioning.Options.PosReLinkRecommended"; public static string ToString() { return AsString; } }
                public static class StageAvailable { public const string AsString = "Instrument.Positioning.Options.StageAvailable"; public static string ToString() { return AsString; } }
                public static class SampleExchangePosition { public const string AsString = "Instrument.Positioning.Options.SampleExchangePosition"; public static string ToString() { return AsString; } }
                /// <summary>
                /// StageAxesLocked, NotHomed, Readable, Moving, Writeable and Homeable are flat
                /// keys with no children. Only StageAxesUnavailable, just below, nests further
                /// classes.
                /// </summary>
                public static class StageAxesLocked { public const string AsString = "Instrument.Positioning.Options.StageAxesLocked"; public static string ToString() { return AsString; } }
                public static class StageAxesNotHomed { public const string AsString = "Instrument.Positioning.Options.StageAxesNotHomed"; public static string ToString() { return AsString; } }
                public static class StageAxesReadable { public const string AsString = "Instrument.Positioning.Options.StageAxesReadable"; public static string ToString() { return AsString; } }
                public static class StageAxesMoving { public const string AsString = "Instrument.Positioning.Options.StageAxesMoving"; public static string ToString() { return AsString; } }
                /// <summary>
                /// Each single-letter child of StageAxesUnavailable yields the parent key plus a
                /// dot and that letter, so X gives
                /// "Instrument.Positioning.Options.StageAxesUnavailable.X". The same holds for Y,
                /// Z, T and R.
                /// </summary>
                public static class StageAxesUnavailable { public const string AsString = "Instrument.Positioning.Options.StageAxesUnavailable"; public static string ToString() { return AsString; }
                    public static class X { public const string AsString = "Instrument.Positioning.Options.StageAxesUnavailable.X"; public static string ToString() { return AsString; } }
                    public static class Y { public const string AsString = "Instrument.Positioning.Options.StageAxesUnavailable.Y"; public static string ToString() { return AsString; } }
                    public static class Z { public const string AsString = "Instrument.Positioning.Options.StageAxesUnavailable.Z"; public static string ToString() { return AsString; } }
                    public static class T { public const string AsString = "Instrument.Positioning.Options.StageAxesUnavailable.T"; public static string ToString() { return AsString; } }
                    public static class R { public const string AsString = "Instrument.Positioning.Options.StageAxesUnavailable.R"; public static string ToString() { return AsString; } }
                }
                public static class StageAxesWriteable { public const string AsString = "Instrument.Positioning.Options.StageAxesWriteable"; public static string ToString() { return AsString; } }
                public static class StageHires { public const string AsString = "Instrument.Positioning.Options.StageHires"; public static string ToString() { return AsString; } }
                public static class StageInTouchAlarm { public const string AsString = "Instrument.Positioning.Options.StageInTouchAlarm"; public static string ToString() { return AsString; } }
                public static class StageTouchAlarmEnabled { public const string AsString = "Instrument.Positioning.Options.StageTouchAlarmEnabled"; public static string ToString() { return AsString; } }
                /// <summary>
                /// Hint keys come in two shapes in this tree. Here the hint is a sibling whose name
                /// ends in Hint, "Instrument.Positioning.Options.StageTouchAlarmEnabledHint", while
                /// IsRodSafeToTouch and SightPosition instead nest a child named Hint, giving keys
                /// that end in ".Hint".
                /// </summary>
                public static class StageTouchAlarmEnabledHint { public const string AsString = "Instrument.Positioning.Options.StageTouchAlarmEnabledHint"; public static string ToString() { return AsString; } }
                public static class TouchAlarmState { public const string AsString = "Instrument.Positioning.Options.TouchAlarmState"; public static string ToString() { return AsString; } }
                public static class TouchAlarmLastSource { public const string AsString = "Instrument.Positioning.Options.TouchAlarmLastSource"; public static string ToString() { return AsString; } }
                public static class PerformZDownByVenting { public const string AsString = "Instrument.Positioning.Options.PerformZDownByVenting"; public static string ToString() { return AsString; } }
                public static class ZDownByVentingDistance { public const string AsString = "Instrument.Positioning.Options.ZDownByVentingDistance"; public static string ToString() { return AsString; } }
                public static class PosStageAutoSwitchEncodersEnabled { public const string AsString = "Instrument.Positioning.Options.PosStageAutoSwitchEncodersEnabled"; public static string ToString() { return AsString; } }
                public static class PosStageEncodersEnabled { public const string AsString = "Instrument.Positioning.Options.PosStageEncodersEnabled"; public static string ToString() { return AsString; } }
                public static class PosEnableStageMaps { public const string AsString = "Instrument.Positioning.Options.PosEnableStageMaps"; public static string ToString() { return AsString; } }
                public static class PosStageCompensateXT { public const string AsString = "Instrument.Positioning.Options.PosStageCompensateXT"; public static string ToString() { return AsString; } }
                public static class PosStageKlein { public const string AsString = "Instrument.Positioning.Options.PosStageKlein"; public static string ToString() { return AsString; } }
                public static class PosStageZTiltSafetyEnabled { public const string AsString = "Instrument.Positioning.Options.PosStageZTiltSafetyEnabled"; public static string ToString() { return AsString; } }
                public static class PosStageForcedWDLimitEnabled { public const string AsString = "Instrument.Positioning.Options.PosStageForcedWDLimitEnabled"; public static string ToString() { return AsString; } }
                public static class PosStageForcedWDLimit { public const string AsString = "Instrument.Positioning.Options.PosStageForcedWDLimit"; public static string ToString() { return AsString; } }
                /// <summary>
                /// The letter after the underscore belongs to the same segment, so the key is
                /// "Instrument.Positioning.Options.PosHomeOffset_Z". This does not match the dotted
                /// form used under StageAxesUnavailable, which ends in ".Z".
                /// </summary>
                public static class PosHomeOffset_Z { public const string AsString = "Instrument.Positioning.Options.PosHomeOffset_Z"; public static string ToString() { return AsString; } }
                public static class PosHomeOffset_T { public const string AsString = "Instrument.Positioning.Options.PosHomeOffset_T"; public static string ToString() { return AsString; } }
                public static class JoggingAllowed { public const string AsString = "Instrument.Positioning.Options.JoggingAllowed"; public static string ToString() { return AsString; } }
                public static class BulkStageHomingAllowed { public const string AsString = "Instrument.Positioning.Options.BulkStageHomingAllowed"; public static string ToString() { return AsString; } }
                public static class BulkStageHomingAllowedHint { public const string AsString = "Instrument.Positioning.Options.BulkStageHomingAllowedHint"; public static string ToString() { return AsString; } }
                public static class BulkStageHomingWithoutRotationAllowed { public const string AsString = "Instrument.Positioning.Options.BulkStageHomingWithoutRotationAllowed"; public static string ToString() { return AsString; } }
                public static class BulkStageHomingWithoutRotationAllowedHint { public const string AsString = "Instrument.Positioning.Options.BulkStageHomingWithoutRotationAllowedHint"; public static string ToString() { return AsString; } }
                public static class StageAxesHomeable { public const string AsString = "Instrument.Positioning.Options.StageAxesHomeable"; public static string ToString() { return AsString; } }
                public static class StageRestrictionLimits { public const string AsString = "Instrument.Positioning.Options.StageRestrictionLimits"; public static string ToString() { return AsString; } }
                public static class IsReadyForMovingStageWhilePumpingChamber { public const string AsString = "Instrument.Positioning.Options.IsReadyForMovingStageWhilePumpingChamber"; public static string ToString() { return AsString; } }
                public static class IsZtrUnitConnected { public const string AsString = "Instrument.Positioning.Options.IsZtrUnitConnected"; public static string ToString() { return AsString; } }
                /// <summary>
                /// BSDInsertPositionReached and CldInsertPositionReached both nest Details and
                /// PreInsertWarning, while EdsInsertPositionReached and InsertPositionReached nest
                /// only Details. There are therefore four Details keys and two PreInsertWarning
                /// keys, each distinguished by its parent segment.
                /// </summary>
                public static class BSDInsertPositionReached { public const string AsString = "Instrument.Positioning.Options.BSDInsertPositionReached"; public static string ToString() { return AsString; }
                    public static class Details { public const string AsString = "Instrument.Positioning.Options.BSDInsertPositionReached.Details"; public static string ToString() { return AsString; } }
                    public static class PreInsertWarning { public const string AsString = "Instrument.Positioning.Options.BSDInsertPositionReached.PreInsertWarning"; public static string ToString() { return AsString; } }
                }
                /// <summary>
                /// The parent segments keep their differing letter case exactly as the class names
                /// have it: "BSD", "Cld" and "Eds". A key built by hand with another casing would
                /// not equal these literals.
                /// </summary>
                public static class CldInsertPositionReached { public const string AsString = "Instrument.Positioning.Options.CldInsertPositionReached"; public static string ToString() { return AsString; }
                    public static class Details { public const string AsString = "Instrument.Positioning.Options.CldInsertPositionReached.Details"; public static string ToString() { return AsString; } }
                    public static class PreInsertWarning { public const string AsString = "Instrument.Positioning.Options.CldInsertPositionReached.PreInsertWarning"; public static string ToString() { return AsString; } }
                }
                public static class EdsInsertPositionReached { public const string AsString = "Instrument.Positioning.Options.EdsInsertPositionReached"; public static string ToString() { return AsString; }
                    public static class Details { public const string AsString = "Instrument.Positioning.Options.EdsInsertPositionReached.Details"; public static string ToString() { return AsString; } }
                }
                public static class SampleHolderPresent { public const string AsString = "Instrument.Positioning.Options.SampleHolderPresent"; public static string ToString() { return AsString; } }
                public static class InsertPositionReached { public const string AsString = "Instrument.Positioning.Options.InsertPositionReached"; public static string ToString() { return AsString; }
                    public static class Details { public const string AsString = "Instrument.Positioning.Options.InsertPositionReached.Details"; public static string ToString() { return AsString; } }
                }
                public static class ActiveSampleSize { public const string AsString = "Instrument.Positioning.Options.ActiveSampleSize"; public static string ToString() { return AsString; } }
                public static class PosTiltAxisMapLoaded { public const string AsString = "Instrument.Positioning.Options.PosTiltAxisMapLoaded"; public static string ToString() { return AsString; } }
            }
            /// <summary>
            /// HintLinkZtoWD is declared both here and directly under Positioning. The keys are
            /// "Instrument.Positioning.Compustage.HintLinkZtoWD" and
            /// "Instrument.Positioning.HintLinkZtoWD", so the two must not be swapped.
            /// </summary>
            public static class Compustage { public const string AsString = "Instrument.Positioning.Compustage"; public static string ToString() { return AsString; }
                public static class NeutralMillPositionRX { public const string AsString = "Instrument.Positioning.Compustage.NeutralMillPositionRX"; public static string ToString() { return AsString; } }
                public static class NeutralMillPositionRY { public const string AsString = "Instrument.Positioning.Compustage.NeutralMillPositionRY"; public static string ToString() { return AsString; } }
                public static class HintLinkZtoWD { public const string AsString = "Instrument.Positioning.Compustage.HintLinkZtoWD"; public static string ToString() { return AsString; } }
                /// <summary>
                /// IsRodSafeToTouch is a key in its own right and also the parent of Hint, whose
                /// key traces to "Instrument.Positioning.Compustage.IsRodSafeToTouch.Hint".
                /// </summary>
                public static class IsRodSafeToTouch { public const string AsString = "Instrument.Positioning.Compustage.IsRodSafeToTouch"; public static string ToString() { return AsString; }
                    public static class Hint { public const string AsString = "Instrument.Positioning.Compustage.IsRodSafeToTouch.Hint"; public static string ToString() { return AsString; } }
                }
                public static class HintCompucentricFlip { public const string AsString = "Instrument.Positioning.Compustage.HintCompucentricFlip"; public static string ToString() { return AsString; } }
                public static class CompensateSampleTiltForAfterInsertPositions { public const string AsString = "Instrument.Positioning.Compustage.CompensateSampleTiltForAfterInsertPositions"; public static string ToString() { return AsString; } }
                public static class AxesLockedByOperator { public const string AsString = "Instrument.Positioning.Compustage.AxesLockedByOperator"; public static string ToString() { return AsString; } }
                public static class AxesNotControllable { public const string AsString = "Instrument.Positioning.Compustage.AxesNotControllable"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// ActiveStage nests one child, whose key is
            /// "Instrument.Positioning.ActiveStage.AvailableStates".
            /// </summary>
            public static class ActiveStage { public const string AsString = "Instrument.Positioning.ActiveStage"; public static string ToString() { return AsString; }
                public static class AvailableStates { public const string AsString = "Instrument.Positioning.ActiveStage.AvailableStates"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// SightPosition nests three children, each one segment deeper, for example
            /// "Instrument.Positioning.SightPosition.ConflictingDevices".
            /// </summary>
            public static class SightPosition { public const string AsString = "Instrument.Positioning.SightPosition"; public static string ToString() { return AsString; }
                public static class Hint { public const string AsString = "Instrument.Positioning.SightPosition.Hint"; public static string ToString() { return AsString; } }
                public static class ConflictingDevices { public const string AsString = "Instrument.Positioning.SightPosition.ConflictingDevices"; public static string ToString() { return AsString; } }
                public static class ReInsertRetractableDevices { public const string AsString = "Instrument.Positioning.SightPosition.ReInsertRetractableDevices"; public static string ToString() { return AsString; } }
            }

            public static class Navigation3D { public const string AsString = "Instrument.Positioning.Navigation3D"; public static string ToString() { return AsString; }
                public static class RestrictionsAreOn { public const string AsString = "Instrument.Positioning.Navigation3D.RestrictionsAreOn"; public static string ToString() { return AsString; } }
            }

            /// <summary>
            /// The classes from here to AutoShort are flat three-segment keys directly under
            /// Positioning. StageCenter_X and StageCenter_Y keep their underscore inside the final
            /// segment.
            /// </summary>
            public static class HolderIDState { public const string AsString = "Instrument.Positioning.HolderIDState"; public static string ToString() { return AsString; } }
            public static class RecoverToSafePosition { public const string AsString = "Instrument.Positioning.RecoverToSafePosition"; public static string ToString() { return AsString; } }
            public static class BulkStageInValidPosition { public const string AsString = "Instrument.Positioning.BulkStageInValidPosition"; public static string ToString() { return AsString; } }
            public static class Heightmap { public const string AsString = "Instrument.Positioning.Heightmap"; public static string ToString() { return AsString; } }
            public static class IsEnabled { public const string AsString = "Instrument.Positioning.IsEnabled"; public static string ToString() { return AsString; } }
            public static class StageCenter_X { public const string AsString = "Instrument.Positioning.StageCenter_X"; public static string ToString() { return AsString; } }
            public static class StageCenter_Y { public const string AsString = "Instrument.Positioning.StageCenter_Y"; public static string ToString() { return AsString; } }
            public static class HintLinkZtoWD { public const string AsString = "Instrument.Positioning.HintLinkZtoWD"; public static string ToString() { return AsString; } }
            public static class BulkStage { public const string AsString = "Instrument.Positioning.BulkStage"; public static string ToString() { return AsString; } }
            public static class ManualFlip { public const string AsString = "Instrument.Positioning.ManualFlip"; public static string ToString() { return AsString; } }
            public static class AutoShort { public const string AsString = "Instrument.Positioning.AutoShort"; public static string ToString() { return AsString; } }
        }

        /// <summary>
        /// The ColorSEM segment is written in capitals while its children use "Sem" inside their
        /// own names, for example "Instrument.AnalyticalData.ColorSEM.ColorSemSettings". Both
        /// casings are part of the key as written.
        /// </summary>
        public static class AnalyticalData { public const string AsString = "Instrument.AnalyticalData"; public static string ToString() { return AsString; }
            public static class ColorSEM { public const string AsString = "Instrument.AnalyticalData.ColorSEM"; public static string ToString() { return AsString; }
                public static class ColorSemSettings { public const string AsString = "Instrument.AnalyticalData.ColorSEM.ColorSemSettings"; public static string ToString() { return AsString; } }
                public static class ColorSemManager { public const string AsString = "Instrument.AnalyticalData.ColorSEM.ColorSemManager"; public static string ToString() { return AsString; } }
                public static class ColorSemEmsaUtils { public const string AsString = "Instrument.AnalyticalData.ColorSEM.ColorSemEmsaUtils"; public static string ToString() { return AsString; } }
                public static class ColorSemEdsSource { public const string AsString = "Instrument.AnalyticalData.ColorSEM.ColorSemEdsSource"; public static string ToString() { return AsString; } }
                public static class ColorSemEdsSourceDebug { public const string AsString = "Instrument.AnalyticalData.ColorSEM.ColorSemEdsSourceDebug"; public static string ToString() { return AsString; } }
                /// <summary>
                /// LoadAction and SaveAction are separate keys under ColorSEM, and nothing here
                /// pairs them. Their strings differ only in the first word of the last segment.
                /// </summary>
                public static class LoadAction { public const string AsString = "Instrument.AnalyticalData.ColorSEM.LoadAction"; public static string ToString() { return AsString; } }
                public static class SaveAction { public const string AsString = "Instrument.AnalyticalData.ColorSEM.SaveAction"; public static string ToString() { return AsString; } }
            }
        }

        public static partial class AutoFunctions { public const string AsString = "Instrument.AutoFunctions"; public static string ToString() { return AsString; }
            public static partial class AutoFocuses { public const string AsString = "Instrument.AutoFunctions.AutoFocuses"; public static string ToString() { return AsString; }
                /// <summary>
                /// All keys below start "Instrument.AutoFunctions.AutoFocuses.". AutoFocusE and
                /// AutoFocusI declare the same six child names, so their keys differ only in the
                /// letter after AutoFocus, for example "...AutoFocusE.DwellTime" versus
                /// "...AutoFocusI.DwellTime".
                /// </summary>
                public static class AutoFocusE { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE"; public static string ToString() { return AsString; }
                    public static class FocusPoints { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.FocusPoints"; public static string ToString() { return AsString; } }
                    public static class AutoCalcRangeMultiple { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.AutoCalcRangeMultiple"; public static string ToString() { return AsString; } }
                    public static class DwellTime { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.DwellTime"; public static string ToString() { return AsString; } }
                    public static class Images { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.Images"; public static string ToString() { return AsString; } }
                    public static class ReuseCurrentDwell { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.ReuseCurrentDwell"; public static string ToString() { return AsString; } }
                    /// <summary>
                    /// This traces to
                    /// "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.DefaultDatasourceIndex".
                    /// The InfraredBeam key NavCamDefaultDatasource is a separate string that
                    /// shares no prefix with it beyond "Instrument.".
                    /// </summary>
                    public static class DefaultDatasourceIndex { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE.DefaultDatasourceIndex"; public static string ToString() { return AsString; } }
                }
                /// <summary>
                /// AutoFocusI mirrors AutoFocusE child for child. A child added to one group does
                /// not appear in the other unless it is declared there too, with its own literal
                /// containing "AutoFocusI".
                /// </summary>
                public static class AutoFocusI { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI"; public static string ToString() { return AsString; }
                    public static class FocusPoints { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI.FocusPoints"; public static string ToString() { return AsString; } }
                    public static class AutoCalcRangeMultiple { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI.AutoCalcRangeMultiple"; public static string ToString() { return AsString; } }
                    public static class DwellTime { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI.DwellTime"; public static string ToString() { return AsString; } }
                    public static class Images { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI.Images"; public static string ToString() { return AsString; } }
                    public static class ReuseCurrentDwell { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI.ReuseCurrentDwell"; public static string ToString() { return AsString; } }
                    public static class DefaultDatasourceIndex { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusI.DefaultDatasourceIndex"; public static string ToString() { return AsString; } }
                }
                public static partial class AutoFocusE_Convolution { public const string AsString = "Instrument.AutoFunctions.AutoFocuses.AutoFocusE_Convolution"; }
            }
        }

    }
}
