/*
 * Defines a tree of static classes nested under Instrument, each holding a constant dotted string
 * key that spells out its own nesting path, such as "Instrument.Vacuum.SystemPump" for
 * Instrument.Vacuum.SystemPump. Every class pairs a public const AsString with a parameterless
 * static ToString that returns it, so a caller can use the key either as a compile-time constant
 * or through a call on the type name. Nothing here keeps state, reads a value or depends on call
 * order; the code only supplies names. Keys under Vacuum.ServiceView.Scheme all share one
 * 37-character prefix, and under SpecimenCurrent the nesting goes one level deeper with two Hint
 * classes.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Vacuum
        {
            public static partial class ServiceView
            {
                public static partial class Scheme
                {
                    /// <summary>
                    /// Every Scheme class from here down has the same shape: a const key that
                    /// spells its own full nesting path without the CydaNex namespace, and a static
                    /// ToString that returns that key. The key is typed by hand and not derived
                    /// from the class, so renaming or moving a class leaves the old text in place
                    /// until AsString is edited to match.
                    /// </summary>
                    public static class IGPD1CommOk
                    {
                        /// <summary>
                        /// Because AsString is const, the compiler copies the literal into every
                        /// caller at build time, so other assemblies see an edited value only after
                        /// they are rebuilt. Being const also lets the key serve as a switch case
                        /// label or an attribute argument, which a static readonly field could not.
                        /// </summary>
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IGPD1CommOk";

                        /// <summary>
                        /// A static class can't be instantiated, so this method is reachable only
                        /// through the type name, as IGPD1CommOk.ToString(). It has no receiver, no
                        /// argument and no state, and each call returns the same constant string.
                        /// </summary>
                        public static string ToString()
                        {
                            // Returning the const, rather than building the text, keeps ToString()
                            // and AsString equal by construction, so callers may use either form
                            // for lookups or comparisons.
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Splitting a Scheme key such as this one on '.' gives five segments:
                    /// "Instrument", "Vacuum", "ServiceView", "Scheme" and "CIVi". For every entry
                    /// in Scheme the last segment is the class name itself.
                    /// </summary>
                    public static class CIVi
                    {
                        /// <summary>
                        /// The shared prefix "Instrument.Vacuum.ServiceView.Scheme." is 37
                        /// characters long, so Substring(37) on this key returns "CIVi". The same
                        /// offset recovers the short name of any Scheme key, because each of them
                        /// begins with that exact prefix.
                        /// </summary>
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CIVi";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The BPVi key is a leading substring of the BPVi2 key further down, so a
                    /// StartsWith test against "...Scheme.BPVi" would also accept BPVi2. Only a
                    /// whole-key equality test tells the two entries apart.
                    /// </summary>
                    public static class BPVi
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.BPVi";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// IGP3 shares its opening characters with IGP3b and IGP3On below. The three
                    /// keys are distinct strings, but a prefix or contains match on the IGP3 key
                    /// would hit all three.
                    /// </summary>
                    public static class IGP3
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IGP3";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// String equality through == is ordinal and case-sensitive, so the casing in
                    /// "IColumn" is part of the key and a differently cased spelling would not
                    /// match. This key is also a prefix of the IColumnDP key further down.
                    /// </summary>
                    public static class IColumn
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IColumn";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class VacIColumnOk
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacIColumnOk";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// A Scheme key's length is the 37-character prefix plus the short name, here
                    /// 37 + 14 = 51 characters for EColumnBotESEM.
                    /// </summary>
                    public static class EColumnBotESEM
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EColumnBotESEM";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The EG key is 39 characters long and is a leading substring of the EGBH key
                    /// further down, so EG and EGBH can be told apart only by exact comparison.
                    /// </summary>
                    public static class EG
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EG";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The EBV key is a prefix of the EBVm key below. The lower-case m is
                    /// significant under ordinal comparison, so "EBVM" would be a different key.
                    /// </summary>
                    public static class EBV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EBV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The ChEV and ChIV keys match up to index 38 and differ at index 39: 'C' sits
                    /// at 37 just after the prefix, 'h' at 38, then 'E' here against 'I' in ChIV.
                    /// </summary>
                    public static class ChEV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ChEV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class ChIV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ChIV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class NVC
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.NVC";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Although Argon is an ordinary word, this key still carries the full Scheme
                    /// path, so the bare string "Argon" never equals it. The same holds for
                    /// Nitrogen and WaterCooling below.
                    /// </summary>
                    public static class Argon
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Argon";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AGV, ABV and ALV differ from one another in the second letter of the short
                    /// name, at index 38 of the key. None of the three keys is a prefix of another,
                    /// so even a StartsWith test separates them.
                    /// </summary>
                    public static class AGV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.AGV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class AUX
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.AUX";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The WBV key is a prefix of the WBVV key further down, which adds just one
                    /// more 'V'. A prefix match on WBV would therefore accept both.
                    /// </summary>
                    public static class WBV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.WBV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// VacChamberLowvacOk and VacChamberHivacOk share their first 47 characters
                    /// (the 37-character prefix plus "VacChamber") and diverge at index 47.
                    /// VacChamberPressureSwitch also starts with those same 47 characters.
                    /// </summary>
                    public static class VacChamberLowvacOk
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacChamberLowvacOk";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class H2O
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.H2O";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class SIV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.SIV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The PlasmaCleaner key is a prefix of the PlasmaCleanerState key that
                    /// follows, so the two must be compared whole.
                    /// </summary>
                    public static class PlasmaCleaner
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PlasmaCleaner";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// PlasmaCleanerState has 18 characters after the prefix, which gives a
                    /// 55-character key.
                    /// </summary>
                    public static class PlasmaCleanerState
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PlasmaCleanerState";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// This key extends the BPVi key above by a single trailing '2'. It is distinct
                    /// under equality even though a prefix test on BPVi would also match it.
                    /// </summary>
                    public static class BPVi2
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.BPVi2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class PIVi
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PIVi";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class IGP4
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IGP4";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// This key is the IColumn key plus "DP". Code that keys a dictionary or a
                    /// switch on whole strings keeps the two apart; code that trims or
                    /// prefix-matches does not.
                    /// </summary>
                    public static class IColumnDP
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IColumnDP";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class VacIDiffPumping
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacIDiffPumping";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class VacChamberHivacOk
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacChamberHivacOk";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class ABV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ABV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// EColumnWolfram and EColumnBotESEM share "EColumn" after the prefix and so
                    /// agree through index 43, diverging at index 44 ('W' against 'B').
                    /// </summary>
                    public static class EColumnWolfram
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EColumnWolfram";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The EBVm key extends EBV by one lower-case letter. Declaration order between
                    /// the two has no effect, because each key is reached through its own class
                    /// name.
                    /// </summary>
                    public static class EBVm
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EBVm";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class WBVV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.WBVV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The underscore in PVP2_Cryo is part of both the identifier and the key. The
                    /// PVP2 key near the end of the list is a prefix of this one, so prefix
                    /// matching on PVP2 would also catch PVP2_Cryo.
                    /// </summary>
                    public static class PVP2_Cryo
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PVP2_Cryo";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Nitrogen
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Nitrogen";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Valak, Valco and Valt all begin with "Val" at indices 37 to 39. Valak and
                    /// Valco also start the four SafeToClose and SafeToOpen keys further down, each
                    /// of which extends them by a suffix.
                    /// </summary>
                    public static class Valak
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Valak";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Valco
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Valco";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Valt
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Valt";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Vtpal
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Vtpal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Vn2al
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Vn2al";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Vad
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Vad";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// PPal and PVPal differ at index 38 ('P' against 'V'), and neither key is a
                    /// prefix of the other.
                    /// </summary>
                    public static class PPal
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PPal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class PIRDw
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PIRDw";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class PVPal
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PVPal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// TMPal starts with "TMP" like TMP2, TMP2spd, TMP2OK and TMPpOK below, and it
                    /// differs from all of them at index 40, where it has 'a'.
                    /// </summary>
                    public static class TMPal
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.TMPal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CapsulePresent
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CapsulePresent";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DewarIsWarm
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.DewarIsWarm";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Opal
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Opal";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// ValakSafeToClose and ValakSafeToOpen agree for 48 characters (37 for the
                    /// prefix plus "ValakSafeTo") and differ at index 48, 'C' against 'O'. Both
                    /// also start with the plain Valak key.
                    /// </summary>
                    public static class ValakSafeToClose
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ValakSafeToClose";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class ValakSafeToOpen
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ValakSafeToOpen";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The Valco pair follows the same layout as the Valak pair, differing from it
                    /// at index 40 ('c' against 'a') and within the pair at index 48.
                    /// </summary>
                    public static class ValcoSafeToClose
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ValcoSafeToClose";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class ValcoSafeToOpen
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ValcoSafeToOpen";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Autoloader
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Autoloader";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LVV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LVV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LRV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LRV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LG
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LG";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The CLVClear key is declared before CLV, which is a prefix of it. For const
                    /// fields reached by class name, that order has no effect.
                    /// </summary>
                    public static class CLVClear
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CLVClear";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The CLV key is 40 characters long. Any key beginning with it, CLVClear
                    /// included, would pass a StartsWith test against this one.
                    /// </summary>
                    public static class CLV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CLV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The Loadlock key is a prefix of LoadlockBusy's key that follows, in the same
                    /// way as CLV is to CLVClear.
                    /// </summary>
                    public static class Loadlock
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Loadlock";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LoadlockBusy
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LoadlockBusy";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class NAV2
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.NAV2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// VacRoughLDBPFIBOk has 17 characters after the prefix, which makes a
                    /// 54-character key.
                    /// </summary>
                    public static class VacRoughLDBPFIBOk
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacRoughLDBPFIBOk";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class RPVp
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.RPVp";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The lower-case b in IGP3b is significant. Ordinal comparison treats "IGP3B"
                    /// as a different key, and IGP3 is a prefix of this one.
                    /// </summary>
                    public static class IGP3b
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IGP3b";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class WaterCooling
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.WaterCooling";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// VacChamberPressureSwitch is the longest short name in Scheme at 24
                    /// characters, so its key is 37 + 24 = 61 characters, the longest in this
                    /// group.
                    /// </summary>
                    public static class VacChamberPressureSwitch
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacChamberPressureSwitch";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CCG
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CCG";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The ChamberDoor key further down is a prefix of this ChamberDoorSwitch key,
                    /// even though ChamberDoor is declared later.
                    /// </summary>
                    public static class ChamberDoorSwitch
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ChamberDoorSwitch";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CVV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CVV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class GIV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.GIV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// This key extends the EG key above by "BH". A prefix test on EG would accept
                    /// it, and exact equality would not.
                    /// </summary>
                    public static class EGBH
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EGBH";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class ALV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ALV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Compustage
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.Compustage";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// MV, EG, LG and RG are the two-letter names in Scheme, so their keys are the
                    /// shortest in the group at 39 characters each.
                    /// </summary>
                    public static class MV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.MV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class StageEnabled
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.StageEnabled";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// ChamberDoor appears after ChamberDoorSwitch, and its 48-character key is the
                    /// leading part of that longer one.
                    /// </summary>
                    public static class ChamberDoor
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.ChamberDoor";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class MGIS
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.MGIS";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LBV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LBV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LIV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LIV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class RG
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.RG";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LidLift
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LidLift";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// PVP2 is a prefix of the PVP2_Cryo key above. Its own key ends at index 40
                    /// with '2'.
                    /// </summary>
                    public static class PVP2
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.PVP2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// TMP2 is a prefix of both TMP2spd and TMP2OK, which follow, so a match on the
                    /// TMP2 key must compare whole strings to tell the three apart.
                    /// </summary>
                    public static class TMP2
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.TMP2";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TMP2spd
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.TMP2spd";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// TMP2OK and TMPpOK, two entries below, differ only at index 40: '2' here
                    /// against lower-case 'p' there.
                    /// </summary>
                    public static class TMP2OK
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.TMP2OK";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class VacPlasmagunOk
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.VacPlasmagunOk";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class TMPpOK
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.TMPpOK";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// IGP3On extends the IGP3 key by "On". Ordinal comparison separates it from
                    /// IGP3 and from IGP3b, which share the same first 41 characters.
                    /// </summary>
                    public static class IGP3On
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IGP3On";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class GridHandler
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.GridHandler";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// GHRV, GHIV, GHVV and GHG all carry "GH" at indices 37 and 38, while CGHV
                    /// begins with 'C'. None of these five keys is a prefix of another.
                    /// </summary>
                    public static class GHRV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.GHRV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class GHIV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.GHIV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CGHV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.CGHV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class GHVV
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.GHVV";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class GHG
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.GHG";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class IVRRetracted
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.IVRRetracted";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class EFEMRobotRetracted
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.EFEMRobotRetracted";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// LVS and LVV differ only in the last character, at index 39, so both keys are
                    /// 40 characters long.
                    /// </summary>
                    public static class LVS
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LVS";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LLDClear
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LLDClear";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The LLD key is a prefix of the LLDClear key just above, which closes the
                    /// Scheme list with another prefix pair.
                    /// </summary>
                    public static class LLD
                    {
                        public const string AsString = @"Instrument.Vacuum.ServiceView.Scheme.LLD";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// SystemPump sits in Vacuum beside ServiceView rather than inside Scheme, so its key
            /// has three segments and no Scheme prefix. At 28 characters, it would make
            /// Substring(37) throw ArgumentOutOfRangeException.
            /// </summary>
            public static class SystemPump
            {
                public const string AsString = @"Instrument.Vacuum.SystemPump";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// SystemPump and SystemVent share their first 24 characters,
            /// "Instrument.Vacuum.System", and differ at index 24, 'P' against 'V'.
            /// </summary>
            public static class SystemVent
            {
                public const string AsString = @"Instrument.Vacuum.SystemVent";

                public static string ToString()
                {
                    return AsString;
                }
            }

        }

        /// <summary>
        /// Wake is nested directly in Instrument, so its key has two segments and is 15 characters
        /// long.
        /// </summary>
        public static class Wake
        {
            public const string AsString = @"Instrument.Wake";

            public static string ToString()
            {
                return AsString;
            }
        }

        /// <summary>
        /// Sleep is a sibling of Wake with a 16-character, two-segment key. Neither key is a prefix
        /// of the other.
        /// </summary>
        public static class Sleep
        {
            public const string AsString = @"Instrument.Sleep";

            public static string ToString()
            {
                return AsString;
            }
        }

        /// <summary>
        /// SpecimenCurrent holds its own key and also nests seven classes, two of which nest a
        /// Hint. Every key inside therefore begins with this class's key followed by a '.'.
        /// </summary>
        public static class SpecimenCurrent
        {
            /// <summary>
            /// "Instrument.SpecimenCurrent" is 26 characters long. A StartsWith(AsString + ".")
            /// test selects exactly the nine nested keys and leaves out this one.
            /// </summary>
            public const string AsString = @"Instrument.SpecimenCurrent";

            public static string ToString()
            {
                return AsString;
            }

            /// <summary>
            /// IsValid holds its own key and also a Hint, so its key is a prefix of a fourth-level
            /// key.
            /// </summary>
            public static class IsValid
            {
                public const string AsString = @"Instrument.SpecimenCurrent.IsValid";

                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// Two classes named Hint exist, under IsValid and under CalibrateOffset. Each must
                /// be qualified by its parent, and their keys differ in the third segment.
                /// </summary>
                public static class Hint
                {
                    /// <summary>
                    /// This key is 26 + 1 + 7 + 1 + 4 = 39 characters long and has four segments
                    /// when split on '.'.
                    /// </summary>
                    public const string AsString = @"Instrument.SpecimenCurrent.IsValid.Hint";

                    public static string ToString()
                    {
                        // Here the simple name AsString binds to Hint's own constant, which hides
                        // IsValid.AsString in the enclosing class. Without Hint's field, this
                        // method would return the IsValid key instead.
                        return AsString;
                    }
                }

            }

            public static class Value
            {
                /// <summary>
                /// Split on '.', this key yields three segments, and the last one is "Value".
                /// </summary>
                public const string AsString = @"Instrument.SpecimenCurrent.Value";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// ExternalMeasurementIsOn and HighCurrentRangeIsOn share only the
            /// "Instrument.SpecimenCurrent." part and diverge at index 27.
            /// </summary>
            public static class ExternalMeasurementIsOn
            {
                public const string AsString = @"Instrument.SpecimenCurrent.ExternalMeasurementIsOn";

                public static string ToString()
                {
                    return AsString;
                }
            }

            public static class HighCurrentRangeIsOn
            {
                public const string AsString = @"Instrument.SpecimenCurrent.HighCurrentRangeIsOn";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// IsInRange and IsValid share "Is" at indices 27 and 28 and differ at index 29 ('I'
            /// against 'V'), so neither key is a prefix of the other.
            /// </summary>
            public static class IsInRange
            {
                public const string AsString = @"Instrument.SpecimenCurrent.IsInRange";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// Like IsValid, CalibrateOffset holds its own key and nests a Hint whose key extends
            /// this one by ".Hint".
            /// </summary>
            public static class CalibrateOffset
            {
                public const string AsString = @"Instrument.SpecimenCurrent.CalibrateOffset";

                public static string ToString()
                {
                    return AsString;
                }

                public static class Hint
                {
                    /// <summary>
                    /// This key and IsValid's Hint key both end in ".Hint". Only the parent segment
                    /// separates them, so a match on the last segment alone cannot tell them apart.
                    /// </summary>
                    public const string AsString = @"Instrument.SpecimenCurrent.CalibrateOffset.Hint";

                    public static string ToString()
                    {
                        // As in IsValid.Hint, AsString here resolves to the innermost declaration,
                        // so this returns the CalibrateOffset.Hint key and not the CalibrateOffset
                        // key.
                        return AsString;
                    }
                }

            }

            /// <summary>
            /// CalibrationRecommended and CalibrateOffset share "Calibrat" after the 27-character
            /// parent prefix and diverge at index 35, 'i' against 'e'.
            /// </summary>
            public static class CalibrationRecommended
            {
                public const string AsString = @"Instrument.SpecimenCurrent.CalibrationRecommended";

                public static string ToString()
                {
                    return AsString;
                }
            }

        }
    }
}
