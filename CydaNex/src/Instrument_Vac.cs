/*
 * Gives dotted key strings for the instrument's vacuum subsystem through nested static classes, so
 * code can name a key by member access instead of typing the text. Each class that carries a key
 * has a const AsString and a static ToString that returns that same constant. In every case the
 * string is the chain of enclosing class names, starting at Instrument and leaving out the CydaNex
 * namespace. Nothing is computed or stored at run time, so there is no shared state and no call
 * order. There are two branches: Compartments holds per-compartment keys in a deep tree, and
 * ServiceView.Scheme holds a flat list of keys.
 */
namespace CydaNex
{
  public static partial class Instrument
  {
    public static partial class Vacuum
    {
      public static partial class Compartments
      {
        public static partial class Chamber
        {
          /// <summary>
          /// Shows a pattern repeated throughout: the property's own key, plus a nested
          /// AvailableStates whose key is the parent key with ".AvailableStates" appended.
          /// Chamber.AutoFloodMode.AvailableStates.AsString gives that companion key with no
          /// concatenation at the call site, so a misspelt name fails to compile instead of quietly
          /// producing a wrong key.
          /// </summary>
          public static class AutoFloodMode
          {
            /// <summary>
            /// AsString is const, so the compiler copies the literal into every assembly that
            /// references it; another assembly picks up edited text only after it is rebuilt. A
            /// const is a constant expression and can appear in switch case labels and attribute
            /// arguments, where a call to ToString() cannot.
            /// </summary>
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFloodMode";
            /// <summary>
            /// This is static and parameterless, so Chamber.AutoFloodMode.ToString() binds here and
            /// returns the same literal as AsString. A static class has no instances, so no
            /// instance ToString is reached through these types. In this file every ToString
            /// returns only its own class's AsString, and that keeps the two spellings of each key
            /// identical.
            /// </summary>
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFloodMode.AvailableStates";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// Adds a second companion, ControllabilityHint, beside AvailableStates. The same
          /// three-key shape recurs under EnvironmentalGasType and Mode, so the same relative names
          /// reach the companions in all three.
          /// </summary>
          public static class ChargeNeutralizationGasType
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ChargeNeutralizationGasType";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ChargeNeutralizationGasType.AvailableStates";
              public static string ToString() { return AsString; }
            }
            /// <summary>
            /// The key is the parent key plus ".ControllabilityHint":
            /// "Instrument.Vacuum.Compartments.Chamber.ChargeNeutralizationGasType" becomes
            /// "Instrument.Vacuum.Compartments.Chamber.ChargeNeutralizationGasType.ControllabilityHint".
            /// </summary>
            public static class ControllabilityHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ChargeNeutralizationGasType.ControllabilityHint";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// Matches the block above except for its own name segment. When such a block is copied
          /// to add another property, all three literals must be edited, because the compiler never
          /// compares a literal with the class that holds it.
          /// </summary>
          public static class EnvironmentalGasType
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EnvironmentalGasType";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EnvironmentalGasType.AvailableStates";
              public static string ToString() { return AsString; }
            }
            public static class ControllabilityHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EnvironmentalGasType.ControllabilityHint";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// A plain leaf: one key and no nested companions. The class fixes only the key text and
          /// says nothing about the type of value stored under it.
          /// </summary>
          public static class EsemModePrestartableHint
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EsemModePrestartableHint";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// PLAType and PLAFamily are separate siblings, each with its own AvailableStates. Their
          /// companion keys differ only in the segment before the suffix:
          /// "...Chamber.PLAType.AvailableStates" versus "...Chamber.PLAFamily.AvailableStates".
          /// </summary>
          public static class PLAType
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PLAType";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PLAType.AvailableStates";
              public static string ToString() { return AsString; }
            }
          }
          public static class PLAFamily
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PLAFamily";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PLAFamily.AvailableStates";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// The class name is used verbatim as the last segment, capitalisation included. Default
          /// .NET string equality is ordinal and case-sensitive, so under it this key matches only
          /// the exact spelling shown.
          /// </summary>
          public static class IsPumpingToLowvacThroughHivacEnabled
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.IsPumpingToLowvacThroughHivacEnabled";
            public static string ToString() { return AsString; }
          }
          public static class UseGentleEsemPumping
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.UseGentleEsemPumping";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// The largest subtree in Chamber and the only one three levels deep. Its children are
          /// PlasmaCleaning, then CleaningType, then AllowCompustageInsertedForChamberCleaning, and
          /// each level adds one segment to the key.
          /// </summary>
          public static class PlasmaCleaning
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning";
            public static string ToString() { return AsString; }
            /// <summary>
            /// ChamberCleaningTime, ElapsedTime, LastExecutionTime, RemainingTime,
            /// SpecimenCleaningTime and TotalElapsedTime are independent leaves. These classes fix
            /// only the names; nothing here ties one value to another or states units.
            /// </summary>
            public static class ChamberCleaningTime
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.ChamberCleaningTime";
              public static string ToString() { return AsString; }
            }
            public static class CleaningType
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.CleaningType";
              public static string ToString() { return AsString; }
              /// <summary>
              /// Sits one level deeper than the Chamber-level AvailableStates classes, so its key
              /// is "...Chamber.PlasmaCleaning.CleaningType.AvailableStates". The simple name
              /// AvailableStates resolves to this class only inside CleaningType.
              /// </summary>
              public static class AvailableStates
              {
                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.CleaningType.AvailableStates";
                public static string ToString() { return AsString; }
              }
              /// <summary>
              /// A sibling of AvailableStates under CleaningType, so its key includes the
              /// CleaningType segment. Moving the class up to PlasmaCleaning would also require
              /// dropping "CleaningType." from the literal, or the key would no longer match its
              /// position.
              /// </summary>
              public static class AllowCompustageInsertedForChamberCleaning
              {
                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.CleaningType.AllowCompustageInsertedForChamberCleaning";
                public static string ToString() { return AsString; }
              }
            }
            public static class ElapsedTime
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.ElapsedTime";
              public static string ToString() { return AsString; }
            }
            public static class LastExecutionTime
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.LastExecutionTime";
              public static string ToString() { return AsString; }
            }
            public static class RemainingTime
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.RemainingTime";
              public static string ToString() { return AsString; }
            }
            public static class SpecimenCleaningTime
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.SpecimenCleaningTime";
              public static string ToString() { return AsString; }
            }
            /// <summary>
            /// Spelled HintStartability here and under ExternalPlasmaCleaningStart, while the Pump
            /// subtrees use StartabilityHint. The keys therefore end differently, and code that
            /// matches by suffix must use each spelling as it stands.
            /// </summary>
            public static class HintStartability
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.HintStartability";
              public static string ToString() { return AsString; }
            }
            public static class TotalElapsedTime
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PlasmaCleaning.TotalElapsedTime";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// Repeats the three-key shape of the gas-type properties: "...Chamber.Mode",
          /// "...Chamber.Mode.AvailableStates" and "...Chamber.Mode.ControllabilityHint".
          /// </summary>
          public static class Mode
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Mode";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Mode.AvailableStates";
              public static string ToString() { return AsString; }
            }
            public static class ControllabilityHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Mode.ControllabilityHint";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// A Pressure class with an IsValid child also appears under ElectronColumn.Source,
          /// ElectronColumn.Middle and IonColumn.Source. In each one the IsValid key is that
          /// compartment's Pressure key plus ".IsValid", so the pairs never cross compartments.
          /// </summary>
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Pressure";
            public static string ToString() { return AsString; }
            public static class IsValid
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Pressure.IsValid";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// Pump's only child is StartabilityHint. The same child name appears under ESource.Pump
          /// and Ion.Pump, while Loadlock and GridHandler use PumpHint instead.
          /// </summary>
          public static class Pump
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Pump";
            public static string ToString() { return AsString; }
            public static class StartabilityHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Pump.StartabilityHint";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// The child is named Hint_Vent, with an underscore, unlike VentHint under Loadlock.Vent
          /// and GridHandler.Vent. The underscore and word order are part of the key text.
          /// </summary>
          public static class Vent
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Vent";
            public static string ToString() { return AsString; }
            public static class Hint_Vent
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Vent.Hint_Vent";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// StandBy and VentTime are leaves that carry only their own path.
          /// </summary>
          public static class StandBy
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.StandBy";
            public static string ToString() { return AsString; }
          }
          public static class VentTime
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.VentTime";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// Start carries a HintStartability child, while the Recover sibling below is a bare
          /// leaf, so only the Start key has a companion.
          /// </summary>
          public static class ExternalPlasmaCleaningStart
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ExternalPlasmaCleaningStart";
            public static string ToString() { return AsString; }
            public static class HintStartability
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ExternalPlasmaCleaningStart.HintStartability";
              public static string ToString() { return AsString; }
            }
          }
          public static class ExternalPlasmaCleaningRecover
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ExternalPlasmaCleaningRecover";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// EBVRequest and ChIVRequest have the same shape: a key plus AvailableStates. The mixed
          /// case of "ChIV" is reproduced exactly in the literal.
          /// </summary>
          public static class EBVRequest
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EBVRequest";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EBVRequest.AvailableStates";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// FastPumpEnabled and PumpActionStarted are separate leaves; neither is nested under
          /// Pump, so their keys lack a ".Pump." segment.
          /// </summary>
          public static class FastPumpEnabled
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.FastPumpEnabled";
            public static string ToString() { return AsString; }
          }
          public static class PumpActionStarted
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.PumpActionStarted";
            public static string ToString() { return AsString; }
          }
          public static class ChIVRequest
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ChIVRequest";
            public static string ToString() { return AsString; }
            public static class AvailableStates
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Chamber.ChIVRequest.AvailableStates";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// EsemPurgingEnabled, Purge and StopPurging are three adjacent leaves with no
          /// companions. Purge and StopPurging are distinct keys, not one key with two states.
          /// </summary>
          public static class EsemPurgingEnabled
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.EsemPurgingEnabled";
            public static string ToString() { return AsString; }
          }
          public static class Purge
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.Purge";
            public static string ToString() { return AsString; }
          }
          public static class StopPurging
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.StopPurging";
            public static string ToString() { return AsString; }
          }
        }
        /// <summary>
        /// Unlike Compartments and Chamber in this declaration, this branch class declares its own
        /// AsString. Callers can therefore take the whole-branch key
        /// "Instrument.Vacuum.Compartments.ElectronColumn" or a nested one such as
        /// "...ElectronColumn.Source.Pressure.IsValid".
        /// </summary>
        public static class ElectronColumn
        {
          public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn";
          public static string ToString() { return AsString; }
          /// <summary>
          /// Source has three children: Pressure, IsInterlockOk and WasVented. Only Pressure goes a
          /// level deeper, with IsValid.
          /// </summary>
          public static class Source
          {
            public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Source";
            public static string ToString() { return AsString; }
            public static class Pressure
            {
              public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Source.Pressure";
              public static string ToString() { return AsString; }
              public static class IsValid
              {
                public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Source.Pressure.IsValid";
                public static string ToString() { return AsString; }
              }
            }
            public static class IsInterlockOk
            {
              public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Source.IsInterlockOk";
              public static string ToString() { return AsString; }
            }
            public static class WasVented
            {
              public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Source.WasVented";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// Middle contains only Pressure and its IsValid, giving
          /// "Instrument.Vacuum.Compartments.ElectronColumn.Middle.Pressure.IsValid".
          /// </summary>
          public static class Middle
          {
            public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Middle";
            public static string ToString() { return AsString; }
            public static class Pressure
            {
              public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Middle.Pressure";
              public static string ToString() { return AsString; }
              public static class IsValid
              {
                public const string AsString = "Instrument.Vacuum.Compartments.ElectronColumn.Middle.Pressure.IsValid";
                public static string ToString() { return AsString; }
              }
            }
          }
        }
        /// <summary>
        /// Parallel to ElectronColumn but smaller. Source.Pressure has IsValid while
        /// Bottom.Pressure has none, so IonColumn.Bottom.Pressure.IsValid does not exist and a
        /// reference to it will not compile.
        /// </summary>
        public static class IonColumn
        {
          public const string AsString = "Instrument.Vacuum.Compartments.IonColumn";
          public static string ToString() { return AsString; }
          public static class Source
          {
            public const string AsString = "Instrument.Vacuum.Compartments.IonColumn.Source";
            public static string ToString() { return AsString; }
            public static class Pressure
            {
              public const string AsString = "Instrument.Vacuum.Compartments.IonColumn.Source.Pressure";
              public static string ToString() { return AsString; }
              public static class IsValid
              {
                public const string AsString = "Instrument.Vacuum.Compartments.IonColumn.Source.Pressure.IsValid";
                public static string ToString() { return AsString; }
              }
            }
          }
          public static class Bottom
          {
            public const string AsString = "Instrument.Vacuum.Compartments.IonColumn.Bottom";
            public static string ToString() { return AsString; }
            public static class Pressure
            {
              public const string AsString = "Instrument.Vacuum.Compartments.IonColumn.Bottom.Pressure";
              public static string ToString() { return AsString; }
            }
          }
        }
        /// <summary>
        /// Column, EColumn, ESource and Ion are siblings of ElectronColumn and IonColumn, with keys
        /// of their own. EColumn.Pressure yields "...Compartments.EColumn.Pressure", not an
        /// ElectronColumn path, so the two names cannot be swapped. None of these Pressure classes
        /// has an IsValid child.
        /// </summary>
        public static class Column
        {
          public const string AsString = "Instrument.Vacuum.Compartments.Column";
          public static string ToString() { return AsString; }
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Column.Pressure";
            public static string ToString() { return AsString; }
          }
        }
        public static class EColumn
        {
          public const string AsString = "Instrument.Vacuum.Compartments.EColumn";
          public static string ToString() { return AsString; }
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.EColumn.Pressure";
            public static string ToString() { return AsString; }
          }
        }
        /// <summary>
        /// ESource groups Pressure, Pump and Vent. Only Pump has a child, StartabilityHint, and
        /// Vent is a bare leaf here, unlike Chamber.Vent.
        /// </summary>
        public static class ESource
        {
          public const string AsString = "Instrument.Vacuum.Compartments.ESource";
          public static string ToString() { return AsString; }
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.ESource.Pressure";
            public static string ToString() { return AsString; }
          }
          public static class Pump
          {
            public const string AsString = "Instrument.Vacuum.Compartments.ESource.Pump";
            public static string ToString() { return AsString; }
            public static class StartabilityHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.ESource.Pump.StartabilityHint";
              public static string ToString() { return AsString; }
            }
          }
          public static class Vent
          {
            public const string AsString = "Instrument.Vacuum.Compartments.ESource.Vent";
            public static string ToString() { return AsString; }
          }
        }
        /// <summary>
        /// Has the same three children as ESource: Pressure, Pump with StartabilityHint, and a bare
        /// Vent. Only the "Ion" segment differs.
        /// </summary>
        public static class Ion
        {
          public const string AsString = "Instrument.Vacuum.Compartments.Ion";
          public static string ToString() { return AsString; }
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Ion.Pressure";
            public static string ToString() { return AsString; }
          }
          public static class Pump
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Ion.Pump";
            public static string ToString() { return AsString; }

            /// <summary>
            /// The key is "Instrument.Vacuum.Compartments.Ion.Pump.StartabilityHint", which is the
            /// Ion.Pump key plus one segment.
            /// </summary>
            public static class StartabilityHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Ion.Pump.StartabilityHint";
              public static string ToString() { return AsString; }
            }
          }
          public static class Vent
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Ion.Vent";
            public static string ToString() { return AsString; }
          }
        }
        /// <summary>
        /// The largest compartment branch. Pump and Vent each have a hint child, Pressure is a bare
        /// leaf, and there are three more leaves plus two access subtrees with six keys each.
        /// </summary>
        public static class Loadlock
        {
          public const string AsString = "Instrument.Vacuum.Compartments.Loadlock";
          public static string ToString() { return AsString; }
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.Pressure";
            public static string ToString() { return AsString; }
          }
          public static class Pump
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.Pump";
            public static string ToString() { return AsString; }
            /// <summary>
            /// Named PumpHint, like GridHandler's, rather than StartabilityHint as used under
            /// Chamber, ESource and Ion.
            /// </summary>
            public static class PumpHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.Pump.PumpHint";
              public static string ToString() { return AsString; }
            }
          }
          public static class Vent
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.Vent";
            public static string ToString() { return AsString; }
            /// <summary>
            /// Named VentHint without an underscore, so its key ends ".Loadlock.Vent.VentHint" and
            /// differs in form from Chamber's ".Vent.Hint_Vent".
            /// </summary>
            public static class VentHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.Vent.VentHint";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// OpenCLVAtAir, LidLiftEnergize and LidLiftRelease are direct leaves of Loadlock, each
          /// with only its own key.
          /// </summary>
          public static class OpenCLVAtAir
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.OpenCLVAtAir";
            public static string ToString() { return AsString; }
          }
          public static class LidLiftEnergize
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.LidLiftEnergize";
            public static string ToString() { return AsString; }
          }
          public static class LidLiftRelease
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.LidLiftRelease";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// Holds six keys: Open, Close, LockOpened, UnLockOpened, NewLockClient and
          /// CurrentLockClient. Each one is "...Loadlock.InteriorAccess." followed by the child
          /// name.
          /// </summary>
          public static class InteriorAccess
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess";
            public static string ToString() { return AsString; }
            public static class Open
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess.Open";
              public static string ToString() { return AsString; }
            }
            public static class Close
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess.Close";
              public static string ToString() { return AsString; }
            }
            public static class LockOpened
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess.LockOpened";
              public static string ToString() { return AsString; }
            }
            public static class NewLockClient
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess.NewLockClient";
              public static string ToString() { return AsString; }
            }
            public static class UnLockOpened
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess.UnLockOpened";
              public static string ToString() { return AsString; }
            }
            public static class CurrentLockClient
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.InteriorAccess.CurrentLockClient";
              public static string ToString() { return AsString; }
            }
          }
          /// <summary>
          /// Uses the same six child names as InteriorAccess, declared in a different order.
          /// Declaration order has no effect on any key; only the nesting and the literals do.
          /// </summary>
          public static class ExteriorAccess
          {
            public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess";
            public static string ToString() { return AsString; }
            public static class Open
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess.Open";
              public static string ToString() { return AsString; }
            }
            public static class Close
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess.Close";
              public static string ToString() { return AsString; }
            }
            public static class LockOpened
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess.LockOpened";
              public static string ToString() { return AsString; }
            }
            public static class UnLockOpened
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess.UnLockOpened";
              public static string ToString() { return AsString; }
            }
            public static class NewLockClient
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess.NewLockClient";
              public static string ToString() { return AsString; }
            }
            public static class CurrentLockClient
            {
              public const string AsString = "Instrument.Vacuum.Compartments.Loadlock.ExteriorAccess.CurrentLockClient";
              public static string ToString() { return AsString; }
            }
          }
        }
        /// <summary>
        /// Has Pump, Vent, Pressure and InteriorAccess but no ExteriorAccess, so only
        /// "...GridHandler.InteriorAccess.*" keys exist for access on this compartment.
        /// </summary>
        public static class GridHandler
        {
          public const string AsString = "Instrument.Vacuum.Compartments.GridHandler";
          public static string ToString() { return AsString; }
          public static class Pump
          {
            public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.Pump";
            public static string ToString() { return AsString; }
            public static class PumpHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.Pump.PumpHint";
              public static string ToString() { return AsString; }
            }
          }
          public static class Vent
          {
            public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.Vent";
            public static string ToString() { return AsString; }
            public static class VentHint
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.Vent.VentHint";
              public static string ToString() { return AsString; }
            }
          }
          public static class Pressure
          {
            public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.Pressure";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// Uses the same six child names as Loadlock.InteriorAccess. The middle segment keeps
          /// each set apart: "...GridHandler.InteriorAccess.Open" versus
          /// "...Loadlock.InteriorAccess.Open".
          /// </summary>
          public static class InteriorAccess
          {
            public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess";
            public static string ToString() { return AsString; }
            public static class Open
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess.Open";
              public static string ToString() { return AsString; }
            }
            public static class Close
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess.Close";
              public static string ToString() { return AsString; }
            }
            public static class LockOpened
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess.LockOpened";
              public static string ToString() { return AsString; }
            }
            public static class NewLockClient
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess.NewLockClient";
              public static string ToString() { return AsString; }
            }
            public static class UnLockOpened
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess.UnLockOpened";
              public static string ToString() { return AsString; }
            }
            public static class CurrentLockClient
            {
              public const string AsString = "Instrument.Vacuum.Compartments.GridHandler.InteriorAccess.CurrentLockClient";
              public static string ToString() { return AsString; }
            }
          }
        }
      }
      public static partial class ServiceView
      {
        /// <summary>
        /// Branch key for ServiceView. It lies beside Compartments under Vacuum, so none of its
        /// keys contain "Compartments".
        /// </summary>
        public const string AsString = "Instrument.Vacuum.ServiceView";
        public static string ToString() { return AsString; }
        public static partial class Scheme
        {
          /// <summary>
          /// Every child of Scheme is a leaf with no nested classes. Each key is therefore
          /// "Instrument.Vacuum.ServiceView.Scheme." plus the class name; TMP1spd, for example,
          /// gives "Instrument.Vacuum.ServiceView.Scheme.TMP1spd".
          /// </summary>
          public const string AsString = "Instrument.Vacuum.ServiceView.Scheme";
          public static string ToString() { return AsString; }
          public static class BV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.BV";
            public static string ToString() { return AsString; }
          }
          public static class BG
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.BG";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// BufferCycleBusy, BufferCycleAllow, BufferCycleForce and Buffer share a prefix only in
          /// their names. They are four flat siblings, and no "Scheme.BufferCycle." subtree exists.
          /// </summary>
          public static class BufferCycleBusy
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.BufferCycleBusy";
            public static string ToString() { return AsString; }
          }
          public static class BufferCycleAllow
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.BufferCycleAllow";
            public static string ToString() { return AsString; }
          }
          public static class BufferCycleForce
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.BufferCycleForce";
            public static string ToString() { return AsString; }
          }
          public static class Buffer
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.Buffer";
            public static string ToString() { return AsString; }
          }
          public static class CalculatedHivacPressure
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.CalculatedHivacPressure";
            public static string ToString() { return AsString; }
          }
          public static class QLVV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.QLVV";
            public static string ToString() { return AsString; }
          }
          public static class QLRV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.QLRV";
            public static string ToString() { return AsString; }
          }
          public static class QLG
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.QLG";
            public static string ToString() { return AsString; }
          }
          public static class Lid
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.Lid";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// GV and GVAllow are separate leaves. Inside Scheme the names resolve without
          /// qualification, so a GV key cannot be confused with a compartment key.
          /// </summary>
          public static class GV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.GV";
            public static string ToString() { return AsString; }
          }
          public static class GVAllow
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.GVAllow";
            public static string ToString() { return AsString; }
          }
          public static class Quickloader
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.Quickloader";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// QuorumOKLED, QuorumPumpLED and QuorumVentLED are three flat leaves that sit next to
          /// the Quickloader key.
          /// </summary>
          public static class QuorumOKLED
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.QuorumOKLED";
            public static string ToString() { return AsString; }
          }
          public static class QuorumPumpLED
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.QuorumPumpLED";
            public static string ToString() { return AsString; }
          }
          public static class QuorumVentLED
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.QuorumVentLED";
            public static string ToString() { return AsString; }
          }
          public static class CryoInterlockKit
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.CryoInterlockKit";
            public static string ToString() { return AsString; }
          }
          public static class TVV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.TVV";
            public static string ToString() { return AsString; }
          }
          public static class VV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.VV";
            public static string ToString() { return AsString; }
          }
          public static class NAV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.NAV";
            public static string ToString() { return AsString; }
          }
          public static class HVG
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.HVG";
            public static string ToString() { return AsString; }
          }
          public static class PVP1
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.PVP1";
            public static string ToString() { return AsString; }
          }
          public static class TMP1
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.TMP1";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// TMP1, TMP1spd, TMP1OK and TMP1stby are four independent keys; the shared prefix is not
          /// a nesting. For example, "Scheme.TMP1.OK" does not exist, while "Scheme.TMP1OK" does.
          /// </summary>
          public static class TMP1spd
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.TMP1spd";
            public static string ToString() { return AsString; }
          }
          public static class TMP1OK
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.TMP1OK";
            public static string ToString() { return AsString; }
          }
          public static class TMP1stby
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.TMP1stby";
            public static string ToString() { return AsString; }
          }
          public static class Pneumatics
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.Pneumatics";
            public static string ToString() { return AsString; }
          }
          public static class AcEnclosureOk
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.AcEnclosureOk";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// Differs from Compartments.Chamber: this key is
          /// "Instrument.Vacuum.ServiceView.Scheme.Chamber". Within Scheme the simple name Chamber
          /// binds to this class, so code here must write Compartments.Chamber to reach the
          /// compartment keys.
          /// </summary>
          public static class Chamber
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.Chamber";
            public static string ToString() { return AsString; }
          }
          public static class IGPD0CommOk
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.IGPD0CommOk";
            public static string ToString() { return AsString; }
          }
          public static class CIV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.CIV";
            public static string ToString() { return AsString; }
          }
          public static class BPV
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.BPV";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// IGP1, IGP2 and IGP2Bake are flat siblings. IGP2Bake is its own leaf rather than a
          /// child of IGP2, so its key has no dot between "IGP2" and "Bake".
          /// </summary>
          public static class IGP1
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.IGP1";
            public static string ToString() { return AsString; }
          }
          public static class IGP2
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.IGP2";
            public static string ToString() { return AsString; }
          }
          public static class EFANSensor
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.EFANSensor";
            public static string ToString() { return AsString; }
          }
          public static class EFAN
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.EFAN";
            public static string ToString() { return AsString; }
          }
          public static class Clixon45
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.Clixon45";
            public static string ToString() { return AsString; }
          }
          public static class ECBH
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.ECBH";
            public static string ToString() { return AsString; }
          }
          public static class TubeHeater
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.TubeHeater";
            public static string ToString() { return AsString; }
          }
          public static class IGP2Bake
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.IGP2Bake";
            public static string ToString() { return AsString; }
          }
          public static class VacEMidSectionOk
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.VacEMidSectionOk";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// EColumnMid, EColumnGun and EColumnBot are Scheme leaves with no link to
          /// Compartments.EColumn or ElectronColumn. Their keys all begin
          /// "Instrument.Vacuum.ServiceView.Scheme.EColumn", not "Instrument.Vacuum.Compartments."
          /// </summary>
          public static class EColumnMid
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.EColumnMid";
            public static string ToString() { return AsString; }
          }
          public static class VacEGunOk
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.VacEGunOk";
            public static string ToString() { return AsString; }
          }
          public static class EColumnGun
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.EColumnGun";
            public static string ToString() { return AsString; }
          }
          /// <summary>
          /// The last Scheme key, "Instrument.Vacuum.ServiceView.Scheme.EColumnBot". A new Scheme
          /// key follows the same one-line rule: the class name appended after the Scheme prefix.
          /// </summary>
          public static class EColumnBot
          {
            public const string AsString = "Instrument.Vacuum.ServiceView.Scheme.EColumnBot";
            public static string ToString() { return AsString; }
          }
        }
      }
    }
  }
}
