/*
 * Defines a tree of nested static classes under Instrument that exist only to hand out fixed
 * dotted key strings, one per node, for the instrument settings and states named by the classes.
 * Every class here except Instrument, Patterning and InterlacedSPIMode declares a const AsString.
 * That string is "Instrument" followed by the names of the classes on the path down to it, joined
 * by dots. Each such class also has a static ToString that hides object.ToString and returns the
 * same constant. Nothing is stored or shared at run time and no call order matters, since every
 * member is a compile-time constant or a method returning one. Callers reach a key through the
 * type path, for example Instrument.Service.Safety.AsString, or through the matching ToString().
 */
namespace CydaNex
{
   public static partial class Instrument
   {
      public static partial class Patterning
      {
         public static partial class InterlacedSPIMode
         {

            /// <summary>
            /// First leaf of the InterlacedSPIMode group. Its key has four segments: Instrument,
            /// Patterning, InterlacedSPIMode and CCSLineCounter, which are the enclosing classes
            /// plus its own name. The CydaNex namespace is not part of the key.
            /// </summary>
            public static class CCSLineCounter
            {
               /// <summary>
               /// Declared const rather than static readonly, so the literal is copied into every
               /// compiled caller. If this text changes, callers in other assemblies keep the old
               /// key until they are rebuilt. Being a constant, it can also appear where C#
               /// requires one, such as switch case labels and attribute arguments, which
               /// ToString() cannot.
               /// </summary>
               public const string AsString = "Instrument.Patterning.InterlacedSPIMode.CCSLineCounter";
               /// <summary>
               /// A static method named like object.ToString. The new modifier marks the hiding as
               /// intended, so the compiler does not warn about it. A static class has no
               /// instances, so virtual dispatch never reaches this method. It runs only when
               /// called through the type name, as CCSLineCounter.ToString().
               /// </summary>
               public static new string ToString ()
               {
                  // Returning AsString keeps the two forms identical.
                  // typeof(CCSLineCounter).ToString() would instead give the CLR type name,
                  // CydaNex.Instrument+Patterning+InterlacedSPIMode+CCSLineCounter, which
                  // uses '+' where the path uses '.' and includes the namespace.
                  return AsString;
               }

            }

            /// <summary>
            /// The key differs from CCSLineCounter's only by the trailing 2, so CCSLineCounter's
            /// key is a prefix of this one. Telling the two apart therefore needs whole-string
            /// equality, not a StartsWith test.
            /// </summary>
            public static class CCSLineCounter2
            {
               public const string AsString = "Instrument.Patterning.InterlacedSPIMode.CCSLineCounter2";
               public static new string ToString ()
               {
                  // Returns the constant itself. Note that nameof(CCSLineCounter2) would yield
                  // only "CCSLineCounter2", not the dotted path, so nameof cannot stand in for
                  // either form.
                  return AsString;
               }

            }

            /// <summary>
            /// A leaf with no nested classes, so its key ends its path after four segments under
            /// Patterning and InterlacedSPIMode.
            /// </summary>
            public static class PauseAfterGrabFrame
            {
               public const string AsString = "Instrument.Patterning.InterlacedSPIMode.PauseAfterGrabFrame";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

            /// <summary>
            /// The literal repeats the identifier character for character, including its letter
            /// case. String == in .NET is ordinal and case-sensitive, so a key written with
            /// different casing would not match this one.
            /// </summary>
            public static class ContinuousReducedAreaScanInISPI
            {
               public const string AsString = "Instrument.Patterning.InterlacedSPIMode.ContinuousReducedAreaScanInISPI";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

            /// <summary>
            /// Despite the name, this class holds no flag value. It carries only the key string
            /// under which the active state of this group is named. A separate IsValid pattern
            /// appears under Beams, but this key is distinct through its
            /// Patterning.InterlacedSPIMode segments.
            /// </summary>
            public static class IsActive
            {
               public const string AsString = "Instrument.Patterning.InterlacedSPIMode.IsActive";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

            /// <summary>
            /// Another leaf of InterlacedSPIMode. Its key is the shortest in the group, with Fast
            /// as the fourth segment.
            /// </summary>
            public static class Fast
            {
               public const string AsString = "Instrument.Patterning.InterlacedSPIMode.Fast";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

         }

         /// <summary>
         /// Sits directly under Patterning, outside InterlacedSPIMode, so its key has three
         /// segments rather than four.
         /// </summary>
         public static class DriftCorrectedMilling
         {
            public const string AsString = "Instrument.Patterning.DriftCorrectedMilling";
            public static new string ToString ()
            {
               return AsString;
            }

         }

      }

      /// <summary>
      /// Service is both a node with its own key and the parent of many more. Its key
      /// Instrument.Service is a prefix of every child key below. The child literals are written
      /// out in full rather than built from this constant, so renaming or moving Service would
      /// change neither its own key nor any child key. The class names and the strings are kept in
      /// step by hand.
      /// </summary>
      public static class Service
      {
         public const string AsString = "Instrument.Service";
         public static new string ToString ()
         {
            // Within Service, an unqualified call to ToString() resolves to this static method.
            // Inside a nested class, the nested class's own ToString is found first.
            return AsString;
         }

         /// <summary>
         /// Groups the safety-related keys. Every child key begins with Instrument.Service.Safety,
         /// three segments long.
         /// </summary>
         public static class Safety
         {
            public const string AsString = "Instrument.Service.Safety";
            public static new string ToString ()
            {
               return AsString;
            }

            /// <summary>
            /// A four-segment key under Service.Safety. Like the other keys here, it names
            /// something and holds no state.
            /// </summary>
            public static class AcknowledgeChamberVoltagesSafe
            {
               public const string AsString = "Instrument.Service.Safety.AcknowledgeChamberVoltagesSafe";
               public static new string ToString ()
               {
                  // The unqualified AsString binds to this class's own constant through normal C#
                  // name lookup. If that constant were deleted, the same line would still compile.
                  // It would then resolve to Safety.AsString in the enclosing class and silently
                  // return the parent key. Each class therefore needs its own AsString for
                  // ToString to give the right path.
                  return AsString;
               }
            }

            /// <summary>
            /// This key and ResetMovementSafetyCircuit are two independent constants. Nothing in
            /// this code links them or orders their use.
            /// </summary>
            public static class MovementSafetyCircuitNeedsReset
            {
               public const string AsString = "Instrument.Service.Safety.MovementSafetyCircuitNeedsReset";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Holds only the key string. Whatever action goes with it is carried out elsewhere,
            /// not by this class.
            /// </summary>
            public static class ResetMovementSafetyCircuit
            {
               public const string AsString = "Instrument.Service.Safety.ResetMovementSafetyCircuit";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

         }

         /// <summary>
         /// A plain leaf directly under Service: two-level path Service.MessageList after the
         /// Instrument root.
         /// </summary>
         public static class MessageList
         {
            public const string AsString = "Instrument.Service.MessageList";
            public static new string ToString ()
            {
               return AsString;
            }

         }

         /// <summary>
         /// Key with three segments: Instrument, Service, UserData.
         /// </summary>
         public static class UserData
         {
            public const string AsString = "Instrument.Service.UserData";
            public static new string ToString ()
            {
               return AsString;
            }

         }

         /// <summary>
         /// Another three-segment Service key with no children.
         /// </summary>
         public static class AccountingReport
         {
            public const string AsString = "Instrument.Service.AccountingReport";
            public static new string ToString ()
            {
               return AsString;
            }

         }

         /// <summary>
         /// Service leaf key; the literal matches the class nesting exactly.
         /// </summary>
         public static class Session
         {
            public const string AsString = "Instrument.Service.Session";
            public static new string ToString ()
            {
               return AsString;
            }

         }

         /// <summary>
         /// Three-segment key. InstrumentInfo keeps its full name even though Instrument is already
         /// the root segment, so the word appears twice in the string.
         /// </summary>
         public static class InstrumentInfo
         {
            public const string AsString = "Instrument.Service.InstrumentInfo";
            public static new string ToString ()
            {
               return AsString;
            }

         }

         /// <summary>
         /// Service leaf; like its siblings it is reached as
         /// Instrument.Service.SystemStatus.AsString or .ToString().
         /// </summary>
         public static class SystemStatus
         {
            public const string AsString = "Instrument.Service.SystemStatus";
            public static new string ToString ()
            {
               return AsString;
            }

         }

         /// <summary>
         /// Leveling is a parent node as well as a key of its own, with one child, AvailableStates.
         /// </summary>
         public static class Leveling
         {
            public const string AsString = "Instrument.Service.Leveling";
            public static new string ToString ()
            {
               return AsString;
            }

            /// <summary>
            /// One of five AvailableStates classes in this file, found under Leveling, ScanMode,
            /// BeamAngleType, BeamMode and LensMode. Each is a distinct type with its own key.
            /// Outside its parent it must be qualified, for example Leveling.AvailableStates, or
            /// the name is ambiguous or resolves to the wrong one.
            /// </summary>
            public static class AvailableStates
            {
               public const string AsString = "Instrument.Service.Leveling.AvailableStates";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

         }

         /// <summary>
         /// Parent node for alignment keys, with a single child, CrossOverProcedureInProgress.
         /// </summary>
         public static class Alignments
         {
            public const string AsString = "Instrument.Service.Alignments";
            public static new string ToString ()
            {
               return AsString;
            }

            /// <summary>
            /// Four-segment key: Instrument.Service.Alignments followed by this class name.
            /// </summary>
            public static class CrossOverProcedureInProgress
            {
               public const string AsString = "Instrument.Service.Alignments.CrossOverProcedureInProgress";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

         }

         /// <summary>
         /// Three-segment key under Service, spelled exactly as the identifier.
         /// </summary>
         public static class LangId
         {
            public const string AsString = "Instrument.Service.LangId";
            public static new string ToString ()
            {
               return AsString;
            }
         }

         /// <summary>
         /// Key for the image simulator entry. It is separate from CameraSimulator, and the two
         /// keys share only the Instrument.Service prefix.
         /// </summary>
         public static class ImageSimulator
         {
            public const string AsString = "Instrument.Service.ImageSimulator";
            public static new string ToString ()
            {
               return AsString;
            }
         }

         /// <summary>
         /// Last Service key in this file; a leaf with no children.
         /// </summary>
         public static class CameraSimulator
         {
            public const string AsString = "Instrument.Service.CameraSimulator";
            public static new string ToString ()
            {
               return AsString;
            }
         }

      }

      public static partial class Beams
      {
         /// <summary>
         /// Root key for the Beams branch, two segments long. ElectronBeam and everything beneath
         /// it extend this prefix in their own literals.
         /// </summary>
         public const string AsString = "Instrument.Beams";
         public static new string ToString ()
         {
            // Inside Beams this static ToString hides object.ToString. It always yields the
            // two-segment key.
            return AsString;
         }

         public static partial class ElectronBeam
         {
            /// <summary>
            /// Every key below this class starts with Instrument.Beams.ElectronBeam, three
            /// segments. A node directly under it, such as BeamCurrent, therefore has four.
            /// </summary>
            public const string AsString = "Instrument.Beams.ElectronBeam";
            public static new string ToString ()
            {
               return AsString;
            }

            /// <summary>
            /// Scanning is the largest parent in the ElectronBeam branch. It holds keys for
            /// integration, interlacing, timing and mode settings, plus three per-mode groups that
            /// each repeat part of its child names.
            /// </summary>
            public static class Scanning
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Scanning";
               public static new string ToString ()
               {
                  return AsString;
               }

               /// <summary>
               /// Scanning.LineIntegration. FullFrameSettings, ReducedAreaSettings and
               /// ExternalModeSettings each declare their own LineIntegration, ScanInterlacing and
               /// DwellTime. Inside those classes the unqualified names refer to the nested copies,
               /// while here in Scanning they refer to these. The two kinds of key differ by the
               /// extra settings segment.
               /// </summary>
               public static class LineIntegration
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.LineIntegration";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Five-segment key. Compare ScanInterlacingActualValue below, whose name extends
               /// this one; the two are separate keys.
               /// </summary>
               public static class ScanInterlacing
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ScanInterlacing";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// A separate key from ScanInterlacing even though its name starts with it. Because
               /// of that, a prefix test on ScanInterlacing's key would also match this one.
               /// </summary>
               public static class ScanInterlacingActualValue
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ScanInterlacingActualValue";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// One of three per-mode settings groups with identical child names. Their keys
               /// differ only in the fifth segment: FullFrameSettings, ReducedAreaSettings or
               /// ExternalModeSettings.
               /// </summary>
               public static class FullFrameSettings
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.FullFrameSettings";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class LineIntegration
                  {
                     /// <summary>
                     /// Six-segment key. The Scanning.LineIntegration key lacks the
                     /// FullFrameSettings segment and has five.
                     /// </summary>
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.FullFrameSettings.LineIntegration";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  public static class ScanInterlacing
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.FullFrameSettings.ScanInterlacing";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  /// <summary>
                  /// Inside FullFrameSettings, unqualified DwellTime means this class, not
                  /// Scanning.DwellTime. Code written in this scope that wants the general key must
                  /// write Scanning.DwellTime.
                  /// </summary>
                  public static class DwellTime
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.FullFrameSettings.DwellTime";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// Same child layout as FullFrameSettings. Reduced-area keys differ from full-frame
               /// keys only in the fifth segment.
               /// </summary>
               public static class ReducedAreaSettings
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ReducedAreaSettings";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class LineIntegration
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ReducedAreaSettings.LineIntegration";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  /// <summary>
                  /// Reached as Scanning.ReducedAreaSettings.ScanInterlacing. Within
                  /// ReducedAreaSettings it hides Scanning.ScanInterlacing for unqualified use.
                  /// </summary>
                  public static class ScanInterlacing
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ReducedAreaSettings.ScanInterlacing";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  public static class DwellTime
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ReducedAreaSettings.DwellTime";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// Third per-mode group with the same three child names. Its keys carry
               /// ExternalModeSettings as the fifth segment.
               /// </summary>
               public static class ExternalModeSettings
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ExternalModeSettings";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class LineIntegration
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ExternalModeSettings.LineIntegration";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  public static class ScanInterlacing
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ExternalModeSettings.ScanInterlacing";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  /// <summary>
                  /// Six segments:
                  /// Instrument.Beams.ElectronBeam.Scanning.ExternalModeSettings.DwellTime.
                  /// </summary>
                  public static class DwellTime
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ExternalModeSettings.DwellTime";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// ScanMode has its own key and an AvailableStates child whose key adds one more
               /// segment.
               /// </summary>
               public static class ScanMode
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ScanMode";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class AvailableStates
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ScanMode.AvailableStates";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// A five-segment key directly under Scanning.
               /// </summary>
               public static class Resolutions
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.Resolutions";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Scanning.DwellTime sits one segment above the per-mode DwellTime keys. For
               /// example, FullFrameSettings.DwellTime inserts FullFrameSettings between Scanning
               /// and DwellTime, giving six segments instead of five. Six DwellTime classes exist
               /// in this branch in total, under Scanning and under each of its five settings
               /// groups.
               /// </summary>
               public static class DwellTime
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.DwellTime";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Five-segment timing key beside DwellTime and FrameTime. All three are distinct
               /// constants with no relation expressed in code.
               /// </summary>
               public static class LineTime
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.LineTime";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Leaf key, Instrument.Beams.ElectronBeam.Scanning.FrameTime.
               /// </summary>
               public static class FrameTime
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.FrameTime";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Holds only a DwellTime child, unlike the three area settings groups, which also
               /// carry LineIntegration and ScanInterlacing.
               /// </summary>
               public static class LineModeSettings
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.LineModeSettings";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class DwellTime
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.LineModeSettings.DwellTime";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// Same shape as LineModeSettings: one DwellTime child, keyed with SpotModeSettings
               /// as the fifth segment.
               /// </summary>
               public static class SpotModeSettings
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.SpotModeSettings";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class DwellTime
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.SpotModeSettings.DwellTime";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// Five-segment leaf, separate from MainsFrequency.
               /// </summary>
               public static class MainsLock
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.MainsLock";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class MainsFrequency
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.MainsFrequency";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// This key and ExternalScanSyncTriggerEnabled share the ExternalScanSync prefix
               /// within their last segment. Only whole-string comparison separates them.
               /// </summary>
               public static class ExternalScanSyncWaitEnabled
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ExternalScanSyncWaitEnabled";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class ExternalScanSyncTriggerEnabled
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Scanning.ExternalScanSyncTriggerEnabled";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Parent for source-related keys. Each child key starts with
            /// Instrument.Beams.ElectronBeam.Source.
            /// </summary>
            public static class Source
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Source";
               public static new string ToString ()
               {
                  return AsString;
               }

               /// <summary>
               /// Five-segment key under Source.
               /// </summary>
               public static class EmissionCurrent
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.EmissionCurrent";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class AutoStartup
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.AutoStartup";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Both a key and a parent. Its three children extend the path to six segments.
               /// </summary>
               public static class ExtendFilamentLifetime
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.ExtendFilamentLifetime";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  public static class LastCalibrationPerformedAtLifetimeValue
                  {
                     /// <summary>
                     /// One of the longer keys in the file. It has six segments, the last being the
                     /// full class name LastCalibrationPerformedAtLifetimeValue.
                     /// </summary>
                     public const string AsString = "Instrument.Beams.ElectronBeam.Source.ExtendFilamentLifetime.LastCalibrationPerformedAtLifetimeValue";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  public static class NextCalibrationRecommendedAtLifetimeValue
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Source.ExtendFilamentLifetime.NextCalibrationRecommendedAtLifetimeValue";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

                  /// <summary>
                  /// A second IsValid class exists under WorkingDistanceIndicator. The two keys
                  /// differ in their parent segments, so each must be qualified by its parent when
                  /// used outside it.
                  /// </summary>
                  public static class IsValid
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Source.ExtendFilamentLifetime.IsValid";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }
               }

               /// <summary>
               /// First of three keys sharing the HVModulator name start: IsOn, Amplitude and
               /// Frequency. They are independent constants.
               /// </summary>
               public static class HVModulatorIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.HVModulatorIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Five-segment key under Source.
               /// </summary>
               public static class CoulombTubeCurrent
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.CoulombTubeCurrent";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Leaf key; the class carries the string only and stores no blown or intact state.
               /// </summary>
               public static class IsFilamentBlown
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.IsFilamentBlown";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class OperatingTime
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.OperatingTime";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Key for the amplitude entry. ElectronBeam.ActiveModulatorAmplitude further down
               /// is a different key one segment shorter.
               /// </summary>
               public static class HVModulatorAmplitude
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.HVModulatorAmplitude";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class HVModulatorFrequency
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Source.HVModulatorFrequency";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Parent for aperture keys. Each child adds one segment after Apertures.
            /// </summary>
            public static class Apertures
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Apertures";
               public static new string ToString ()
               {
                  return AsString;
               }

               /// <summary>
               /// A class named Index that indexes nothing. Writing Apertures.Index yields the
               /// type, and its key needs .AsString or .ToString().
               /// </summary>
               public static class Index
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Apertures.Index";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Homed
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Apertures.Homed";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Key only; reading it starts no recovery.
               /// </summary>
               public static class Recover
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Apertures.Recover";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class MotionProfile
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Apertures.MotionProfile";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Five-segment key; the class name is used as is in the string.
               /// </summary>
               public static class Map
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Apertures.Map";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }
            }

            /// <summary>
            /// Four-segment key directly under ElectronBeam.
            /// </summary>
            public static class BeamCurrent
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.BeamCurrent";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class BeamIsOn
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.BeamIsOn";
               public static new string ToString ()
               {
                  return AsString;
               }

               /// <summary>
               /// Unlike the classes named Hint elsewhere in this branch, this child repeats its
               /// parent's name: BeamIsOn.BeamIsOnHint. Its five-segment key therefore contains
               /// BeamIsOn twice.
               /// </summary>
               public static class BeamIsOnHint
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamIsOn.BeamIsOnHint";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

               }

            }

            /// <summary>
            /// A separate key from MUIBeamShift further down; the two share no prefix beyond
            /// ElectronBeam.
            /// </summary>
            public static class BeamShift
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.BeamShift";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

            public static class Calibrations
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Calibrations";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class Diameter
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Diameter";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent with a single Hint child, whose key appends .Hint to this one.
            /// </summary>
            public static class DynamicFocusIsOn
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.DynamicFocusIsOn";
               public static new string ToString ()
               {
                  return AsString;
               }

               /// <summary>
               /// Hint keys in this branch sit under several parents: DynamicFocusIsOn,
               /// TiltCorrectionIsOn, PostLensDeflection, BeamAngleType, LensAlignment and
               /// Channeling.ContrastImagingIsOn. Each key is distinguished only by its parent
               /// path.
               /// </summary>
               public static class Hint
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.DynamicFocusIsOn.Hint";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static class FinalLensModulatorIsOn
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.FinalLensModulatorIsOn";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Four-segment leaf key.
            /// </summary>
            public static class HorizontalFieldWidth
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.HorizontalFieldWidth";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

            public static class HV
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.HV";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class HV_Max_UHR
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.HV.HV_Max_UHR";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Leaf key directly under ElectronBeam.
            /// </summary>
            public static class IsBlanked
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.IsBlanked";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent for option flags. Each child key has five segments, ending in an IsOn-style
            /// name.
            /// </summary>
            public static class Options
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Options";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class AutoPausedatasourcesWithHVOffIsOn
               {
                  /// <summary>
                  /// The literal copies the class name exactly, letter case included, so it must be
                  /// matched as written.
                  /// </summary>
                  public const string AsString = "Instrument.Beams.ElectronBeam.Options.AutoPausedatasourcesWithHVOffIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class BeamBlankDuringMovesIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Options.BeamBlankDuringMovesIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Unlike most siblings, the name does not end in IsOn. The key follows the class
               /// name, so it has no IsOn suffix either.
               /// </summary>
               public static class AutoSwitchOffAveragingWithStageMoving
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Options.AutoSwitchOffAveragingWithStageMoving";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class AutoRestartFiltersWithFOVChangeIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Options.AutoRestartFiltersWithFOVChangeIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class AutoRestartFiltersWithScanRotationChangeIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Options.AutoRestartFiltersWithScanRotationChangeIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class AutoRestartFiltersWithBeamShiftChangeIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Options.AutoRestartFiltersWithBeamShiftChangeIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Four-segment key under ElectronBeam.
            /// </summary>
            public static class ScanFieldAspect
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.ScanFieldAspect";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Inside MagnificationSinglePointCorrection, unqualified ScanRotation refers to that
            /// class's own nested ScanRotation, not to this one. The two keys differ by the
            /// MagnificationSinglePointCorrection segment.
            /// </summary>
            public static class ScanRotation
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.ScanRotation";
               public static new string ToString ()
               {
                  return AsString;
               }

            }

            public static class SourceShift
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.SourceShift";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class SourceTilt
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.SourceTilt";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent with one child, AutoRotationOffset. The MUIStigmator keys below are a
            /// separate branch with their own prefix.
            /// </summary>
            public static class Stigmator
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Stigmator";
               public static new string ToString ()
               {
                  return AsString;
               }

               /// <summary>
               /// Five-segment key. It is not related in code to ElectronBeam.AutoRotation or
               /// AutoRotationIsOn.
               /// </summary>
               public static class AutoRotationOffset
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Stigmator.AutoRotationOffset";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static class TiltCorrectionAngle
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.TiltCorrectionAngle";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Three TiltCorrectionAngle keys share that start: the plain one, ManualMode and
            /// SpecimenPreTilt. Each is a separate four-segment key.
            /// </summary>
            public static class TiltCorrectionAngleManualMode
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.TiltCorrectionAngleManualMode";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class TiltCorrectionAngleSpecimenPreTilt
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.TiltCorrectionAngleSpecimenPreTilt";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent with a Hint child, so its key is a prefix of that Hint key.
            /// </summary>
            public static class TiltCorrectionIsOn
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.TiltCorrectionIsOn";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class Hint
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.TiltCorrectionIsOn.Hint";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Both a key and a parent of MinWDForMaxHVInImmersionMode. WorkingDistanceIndicator
            /// and MUIWorkingDistance further down are separate branches.
            /// </summary>
            public static class WorkingDistance
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistance";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class MinWDForMaxHVInImmersionMode
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistance.MinWDForMaxHVInImmersionMode";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }
            }

            public static class AutoRotation
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.AutoRotation";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// A separate key from AutoRotation even though its name extends that one, so
            /// AutoRotation's key is a prefix of this one.
            /// </summary>
            public static class AutoRotationIsOn
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.AutoRotationIsOn";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class CrossOverZoom
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.CrossOverZoom";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class HalfOpeningAngle
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.HalfOpeningAngle";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent of four keys. Its nested ScanRotation hides ElectronBeam.ScanRotation for
            /// unqualified use inside this class.
            /// </summary>
            public static class MagnificationSinglePointCorrection
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationSinglePointCorrection";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class IsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationSinglePointCorrection.IsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Magnification
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationSinglePointCorrection.Magnification";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Orthogonality
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationSinglePointCorrection.Orthogonality";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Five-segment key under MagnificationSinglePointCorrection. It differs from the
               /// four-segment ElectronBeam.ScanRotation key.
               /// </summary>
               public static class ScanRotation
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.MagnificationSinglePointCorrection.ScanRotation";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static class OrthogonalityCorrectionIsOn
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.OrthogonalityCorrectionIsOn";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Four-segment leaf key.
            /// </summary>
            public static class UhrRequiresDegauss
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.UhrRequiresDegauss";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent with a single child, Compensation.
            /// </summary>
            public static class FibDoubleSpot
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.FibDoubleSpot";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class Compensation
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.FibDoubleSpot.Compensation";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Parent with a Hint child appended as the fifth segment.
            /// </summary>
            public static class PostLensDeflection
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.PostLensDeflection";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class Hint
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.PostLensDeflection.Hint";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Carries its own key plus AvailableStates and Hint children, each one segment deeper.
            /// </summary>
            public static class BeamAngleType
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.BeamAngleType";
               public static new string ToString ()
               {
                  return AsString;
               }
               public static class AvailableStates
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamAngleType.AvailableStates";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Hint
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamAngleType.Hint";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static class BeamMode
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.BeamMode";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class AvailableStates
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamMode.AvailableStates";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// C# identifiers cannot contain a hyphen, so the class name uses an underscore
               /// while the key ends in Hint_Mode_N-Beam. Here ToString() and the class name
               /// therefore do not match. Building the key from the identifier, for example with
               /// nameof, would give Hint_Mode_N_Beam and miss it.
               /// </summary>
               public static class Hint_Mode_N_Beam
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamMode.Hint_Mode_N-Beam";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Same hyphen-for-underscore difference as Hint_Mode_N_Beam: the key ends in
               /// Hint_Mode_U-Beam.
               /// </summary>
               public static class Hint_Mode_U_Beam
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamMode.Hint_Mode_U-Beam";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Unlike the Hint_Mode children above, this name has no hyphen in its key, so the
               /// literal and the identifier agree.
               /// </summary>
               public static class AutoBeamMode
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.BeamMode.AutoBeamMode";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Four-segment leaf key; the name is used exactly as written.
            /// </summary>
            public static class C0DeflectionUMode
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.C0DeflectionUMode";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent of four Hint_Mode keys and an AvailableStates key. Unlike the BeamMode hints,
            /// these names contain no hyphen, so each key ends in the class name unchanged.
            /// </summary>
            public static class LensMode
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.LensMode";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class Hint_Mode_FIBI
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.LensMode.Hint_Mode_FIBI";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Placed between the hint classes. The order of nested classes has no effect on the
               /// keys, which depend only on the nesting.
               /// </summary>
               public static class AvailableStates
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.LensMode.AvailableStates";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Hint_Mode_HR
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.LensMode.Hint_Mode_HR";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Hint_Mode_UHR
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.LensMode.Hint_Mode_UHR";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class Hint_Mode_EDX
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.LensMode.Hint_Mode_EDX";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Parent of five keys. Its IsValid child differs from
            /// Source.ExtendFilamentLifetime.IsValid only through the parent segments.
            /// </summary>
            public static class WorkingDistanceIndicator
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistanceIndicator";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class OptimumForAnalytical
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistanceIndicator.OptimumForAnalytical";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class OptimumForMaterialContrast
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistanceIndicator.OptimumForMaterialContrast";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class OptimumForResolution
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistanceIndicator.OptimumForResolution";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class IsValid
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistanceIndicator.IsValid";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               /// <summary>
               /// Five-segment key under WorkingDistanceIndicator.
               /// </summary>
               public static class CompoundLensFilterWD
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.WorkingDistanceIndicator.CompoundLensFilterWD";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static class UseCase
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.UseCase";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent of three keys. ContrastImagingIsOn adds a Hint child of its own, giving that
            /// Hint key six segments.
            /// </summary>
            public static class Channeling
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Channeling";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class AngularFieldWidth
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Channeling.AngularFieldWidth";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

               public static class ContrastImagingIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Channeling.ContrastImagingIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }

                  /// <summary>
                  /// Key with six segments:
                  /// Instrument.Beams.ElectronBeam.Channeling.ContrastImagingIsOn.Hint.
                  /// </summary>
                  public static class Hint
                  {
                     public const string AsString = "Instrument.Beams.ElectronBeam.Channeling.ContrastImagingIsOn.Hint";
                     public static new string ToString ()
                     {
                        return AsString;
                     }
                  }

               }

               public static class PatternIsOn
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.Channeling.PatternIsOn";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static class Pos
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Pos";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Four-segment key, distinct from Source.HVModulatorAmplitude, which is one segment
            /// longer.
            /// </summary>
            public static class ActiveModulatorAmplitude
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.ActiveModulatorAmplitude";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// A separate key from ElectronBeam.BeamShift; the literal keeps the MUI prefix as
            /// written.
            /// </summary>
            public static class MUIBeamShift
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.MUIBeamShift";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// LensAlignmentAction and LensAlignment are independent keys. The first contains the
            /// second as a prefix, so whole-string comparison is needed to separate them.
            /// </summary>
            public static class LensAlignmentAction
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.LensAlignmentAction";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class LensAlignment
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.LensAlignment";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class Hint
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.LensAlignment.Hint";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            /// <summary>
            /// Four-segment leaf key; the name is used as is.
            /// </summary>
            public static class PixelRatioWidthOverHeight
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.PixelRatioWidthOverHeight";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            public static class Spot
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.Spot";
               public static new string ToString ()
               {
                  return AsString;
               }
            }

            /// <summary>
            /// Parent with a Continuous child. Its keys are separate from those under Stigmator.
            /// </summary>
            public static class MUIStigmator
            {
               public const string AsString = "Instrument.Beams.ElectronBeam.MUIStigmator";
               public static new string ToString ()
               {
                  return AsString;
               }

               public static class Continuous
               {
                  public const string AsString = "Instrument.Beams.ElectronBeam.MUIStigmator.Continuous";
                  public static new string ToString ()
                  {
                     return AsString;
                  }
               }

            }

            public static partial class MUIWorkingDistance
            {
               /// <summary>
               /// Four-segment key, Instrument.Beams.ElectronBeam.MUIWorkingDistance. As with every
               /// class here, the nested ToString returns this class's own constant through name
               /// lookup.
               /// </summary>
               public const string AsString = "Instrument.Beams.ElectronBeam.MUIWorkingDistance";
               public static new string ToString ()
               {
                  return AsString;
               }
            }
         }

      }

   }

}
