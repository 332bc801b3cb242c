/*
 * Gives every alignment setting under IonOptics a fixed string key, one nested static class per
 * key. A caller names the setting through the type path and reads the key either as the constant
 * AsString or through the class's static ToString, which returns that same constant. OctuGain, the
 * seven Copy…Slice classes and PlasmaSource each carry their own key and also nest child classes
 * whose keys add one more dotted segment. No member keeps or changes any state, so call order
 * never matters.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class IonOptics
            {
                /// <summary>
                /// Each nested static class here names one entry in the instrument's object model.
                /// AsString holds its full dotted path, and ToString returns the same text. The
                /// path repeats the class nesting under CydaNex, without the namespace
                /// itself: Instrument, Alignments, IonOptics, then the class name. Keep that rule
                /// whenever a class is added or renamed, so the C# name and the key never drift
                /// apart.
                /// </summary>
                public static class QuadBalanceBF_FIB
                {
                    /// <summary>
                    /// AsString is a const, so the compiler copies its text into every assembly
                    /// that reads it. After changing this text, rebuild callers in other
                    /// assemblies, or they keep comparing against the old key. Being const also
                    /// lets callers use it in switch case labels and attribute arguments, where a
                    /// call to ToString is not allowed.
                    /// </summary>
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadBalanceBF_FIB";
                    /// <summary>
                    /// The class is static and has no instances, so this method can only be reached
                    /// through the type name. It adds no formatting and no lookup, and returns the
                    /// constant above unchanged, so both ways of reading the key give identical
                    /// text.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadBalanceBF_FIB, QuadBalanceCG_FIB and QuadBalanceDH_FIB differ only in the
                /// two letters after QuadBalance. Nothing builds these keys from parts, so each
                /// spelling is written out twice, once in the class name and once in the string,
                /// and both copies must change together.
                /// </summary>
                public static class QuadBalanceCG_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadBalanceCG_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class QuadBalanceDH_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadBalanceDH_FIB";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadSteeringX_FIB and QuadSteeringY_FIB form an X and Y pair of flat sibling
                /// keys. The axis letter is part of the final segment rather than a nested child,
                /// so a caller picks the axis by picking the class.
                /// </summary>
                public static class QuadSteeringX_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadSteeringX_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class QuadSteeringY_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadSteeringY_FIB";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The digits in SaveAlignment210 are part of the name, not a parameter.
                /// SaveAlignment200 and SaveAlignment211 further down are unrelated keys as far as
                /// this code goes; no method maps a number to one of them.
                /// </summary>
                public static class SaveAlignment210
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SaveAlignment210";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigBalanceA_Table and StigBalanceB_Table keep the _Table suffix with an
                /// underscore. Other keys in this file append Table without one, so copy each
                /// spelling exactly when adding a neighbour rather than following a single pattern.
                /// </summary>
                public static class StigBalanceA_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigBalanceA_Table";
                    public static string ToString() { return AsString; }
                }
                public static class StigBalanceB_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigBalanceB_Table";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigCorr_Table sits beside StigCorrX_FIB and StigCorrY_FIB as a sibling, not as
                /// their parent, so all three paths have exactly four segments.
                /// </summary>
                public static class StigCorr_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorr_Table";
                    public static string ToString() { return AsString; }
                }
                public static class StigCorrX_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrX_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class StigCorrY_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrY_FIB";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigmatorX and StigmatorY are distinct from the StigmatorInit…,
                /// StigmatorCosInit… and StigmatorSinInit… keys declared later; every one of them
                /// is a separate flat entry under IonOptics.
                /// </summary>
                public static class StigmatorX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorX";
                    public static string ToString() { return AsString; }
                }
                public static class StigmatorY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorY";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigWobblerControl, StigWobblerX and StigWobblerY share a prefix but are
                /// siblings. Their keys do not nest, so code that splits a key on dots sees all
                /// three at the same depth.
                /// </summary>
                public static class StigWobblerControl
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigWobblerControl";
                    public static string ToString() { return AsString; }
                }
                public static class StigWobblerX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigWobblerX";
                    public static string ToString() { return AsString; }
                }
                public static class StigWobblerY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigWobblerY";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// UserStigmatorCosX, CosY, SinX and SinY cover the two-by-two combination of Cos
                /// or Sin with X or Y. Each combination is its own class because no code here
                /// composes a key from a name and an axis.
                /// </summary>
                public static class UserStigmatorCosX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.UserStigmatorCosX";
                    public static string ToString() { return AsString; }
                }
                public static class UserStigmatorCosY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.UserStigmatorCosY";
                    public static string ToString() { return AsString; }
                }
                public static class UserStigmatorSinX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.UserStigmatorSinX";
                    public static string ToString() { return AsString; }
                }
                public static class UserStigmatorSinY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.UserStigmatorSinY";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// V1_Align_Table and V2_Align_Table follow the same naming shape. The leading V1
                /// or V2 is only text inside the segment, not a level in the path.
                /// </summary>
                public static class V1_Align_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V1_Align_Table";
                    public static string ToString() { return AsString; }
                }
                public static class V1_FIB_Align
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V1_FIB_Align";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The key "…V1_FIB_Align" is a leading substring of "…V1_FIB_Align_Tot", yet the
                /// two are siblings. Any matching that tests keys by prefix instead of by whole
                /// string would treat the second as if it lay under the first.
                /// </summary>
                public static class V1_FIB_Align_Tot
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V1_FIB_Align_Tot";
                    public static string ToString() { return AsString; }
                }
                public static class V2_Align_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V2_Align_Table";
                    public static string ToString() { return AsString; }
                }
                public static class V2_FIB_Align
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V2_FIB_Align";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The key spells Interpolatedoutput with a lowercase o, exactly like the class
                /// name. If either is respelled, change the other to the same characters, since the
                /// string is written out by hand and not taken from the type.
                /// </summary>
                public static class V2_FIB_Interpolatedoutput
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V2_FIB_Interpolatedoutput";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// V2_OffsetVolts is a flat sibling of the other V2 keys. Like every class here, it
                /// stores only the key and no value or unit.
                /// </summary>
                public static class V2_OffsetVolts
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V2_OffsetVolts";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// ApertureOffsetPos_BAA and ApertureOffsetPos_FIB differ only after the
                /// underscore. They are two keys, not one key with a variant parameter.
                /// </summary>
                public static class ApertureOffsetPos_BAA
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.ApertureOffsetPos_BAA";
                    public static string ToString() { return AsString; }
                }
                public static class ApertureOffsetPos_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.ApertureOffsetPos_FIB";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// "…Align210FPMultiplexer" is a leading substring of
                /// "…Align210FPMultiplexerStateSelector". The two are separate siblings, and prefix
                /// matching on these strings would mix them up; only a following dot marks a real
                /// child in this tree.
                /// </summary>
                public static class Align210FPMultiplexer
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.Align210FPMultiplexer";
                    public static string ToString() { return AsString; }
                }
                public static class Align210FPMultiplexerStateSelector
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.Align210FPMultiplexerStateSelector";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The BeamShift… classes here and BeamShiftCoincidenceCorrection further down are
                /// all direct children of IonOptics. Grouping them by name does not change their
                /// paths.
                /// </summary>
                public static class BeamShiftAlignReference
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftAlignReference";
                    public static string ToString() { return AsString; }
                }
                public static class BeamShiftAlign_Meters
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftAlign_Meters";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BeamShiftCoincidence is again a leading substring of the later
                /// BeamShiftCoincidenceCorrection key, with no dot between them, so compare whole
                /// keys.
                /// </summary>
                public static class BeamShiftCoincidence
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftCoincidence";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The class holds only the name of this setting; no diameter value or range is
                /// stored or checked anywhere in this code.
                /// </summary>
                public static class BeamShiftReferenceApertureDiameter
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftReferenceApertureDiameter";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// FibAVAOffsetPositionXY keeps XY inside one segment, so a single key covers both
                /// axes here, unlike the X and Y pairs that split them into two classes.
                /// </summary>
                public static class FibAVAOffsetPositionXY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.FibAVAOffsetPositionXY";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// IonSourceEmissionCurrent and IonSourceHeater are flat siblings with the same
                /// four-segment path shape as the rest.
                /// </summary>
                public static class IonSourceEmissionCurrent
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.IonSourceEmissionCurrent";
                    public static string ToString() { return AsString; }
                }
                public static class IonSourceHeater
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.IonSourceHeater";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// LoadAlignment200 and SaveAlignment200 are a matching pair of keys. This code
                /// ties them together only by spelling; it runs no load or save.
                /// </summary>
                public static class LoadAlignment200
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.LoadAlignment200";
                    public static string ToString() { return AsString; }
                }
                public static class SaveAlignment200
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SaveAlignment200";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// SourceTipOffset is separate from SourceTipPositionXY and SourceTipPositionUV
                /// declared later, and all three are leaves with no children.
                /// </summary>
                public static class SourceTipOffset
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SourceTipOffset";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigCos and StigSin are short flat keys. They do not share text with the User…
                /// or …Init… stigmator keys beyond the Stig prefix.
                /// </summary>
                public static class StigCos
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCos";
                    public static string ToString() { return AsString; }
                }
                public static class StigSin
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigSin";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// UserQuadSteeringZero has no nested members, so its ToString and AsString are the
                /// only things a caller can reach through it.
                /// </summary>
                public static class UserQuadSteeringZero
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.UserQuadSteeringZero";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The four MagCal_ keys share a prefix ending in an underscore. That underscore is
                /// plain text, not a separator the path rule recognises, so these keys stay at the
                /// same depth as every other leaf.
                /// </summary>
                public static class MagCal_AlignAngleCorr
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.MagCal_AlignAngleCorr";
                    public static string ToString() { return AsString; }
                }
                public static class MagCal_OrthoAngleCorr
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.MagCal_OrthoAngleCorr";
                    public static string ToString() { return AsString; }
                }
                public static class MagCal_MlfCorr
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.MagCal_MlfCorr";
                    public static string ToString() { return AsString; }
                }
                public static class MagCal_GainRange
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.MagCal_GainRange";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// LoadAlignment211 and SaveAlignment211 repeat the load and save pair shape used
                /// for 200. The number is literal text in each key.
                /// </summary>
                public static class LoadAlignment211
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.LoadAlignment211";
                    public static string ToString() { return AsString; }
                }
                public static class SaveAlignment211
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SaveAlignment211";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The state selector is declared before its multiplexer here, while the 210 pair
                /// is in the other order. Declaration order inside a C# class has no effect on the
                /// keys or on how callers reach them.
                /// </summary>
                public static class Align211FPMultiplexerStateSelector
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.Align211FPMultiplexerStateSelector";
                    public static string ToString() { return AsString; }
                }
                public static class Align211FPMultiplexer
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.Align211FPMultiplexer";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BSCorrFibiCount, BSCorrFibiRAT_Table, BSCorrFibiEraseAll, BSCorrFibiX_FIB and
                /// BSCorrFibiY_FIB are all siblings of BSCorrFibi, not its children, so each path
                /// has four segments and no dot after BSCorrFibi.
                /// </summary>
                public static class BSCorrFibiCount
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrFibiCount";
                    public static string ToString() { return AsString; }
                }
                public static class BSCorrFibiRAT_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrFibiRAT_Table";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigCorrFibiCount follows the same sibling layout as the BSCorrFibi… keys: the
                /// Count suffix is part of the last segment.
                /// </summary>
                public static class StigCorrFibiCount
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrFibiCount";
                    public static string ToString() { return AsString; }
                }
                public static class QuadCorrFibiCount
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrFibiCount";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadSteeringCorrFibiRAT_Table has a different prefix from the QuadCorrFibi…
                /// keys, so code that groups keys by the text QuadCorrFibi will not pick it up.
                /// </summary>
                public static class QuadSteeringCorrFibiRAT_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadSteeringCorrFibiRAT_Table";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// L1Wobbler_FIB_Ampl, L1WobblerOnControllable and the later L1Wobbler_FIB_On are
                /// three separate keys with differing underscore placement; keep each spelling
                /// exactly as written.
                /// </summary>
                public static class L1Wobbler_FIB_Ampl
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.L1Wobbler_FIB_Ampl";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The EraseAll classes carry a key like any other. Nothing in this code performs
                /// an erase when the key is read.
                /// </summary>
                public static class BSCorrFibiEraseAll
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrFibiEraseAll";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BSCorrFibiX_FIB and BSCorrFibiY_FIB end in _FIB, while BSCorrFibi itself does
                /// not; the suffix is part of the text that callers must match.
                /// </summary>
                public static class BSCorrFibiX_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrFibiX_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class BSCorrFibiY_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrFibiY_FIB";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigCorrFibiEraseAll, StigCorrFibiX_FIB and StigCorrFibiY_FIB mirror the
                /// BSCorrFibi… layout one for one, each as a flat sibling.
                /// </summary>
                public static class StigCorrFibiEraseAll
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrFibiEraseAll";
                    public static string ToString() { return AsString; }
                }
                public static class StigCorrFibiX_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrFibiX_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class StigCorrFibiY_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrFibiY_FIB";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadCorrFibiEraseAll, QuadCorrFibiX_FIB and QuadCorrFibiY_FIB complete the same
                /// three-key layout for the QuadCorrFibi prefix.
                /// </summary>
                public static class QuadCorrFibiEraseAll
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrFibiEraseAll";
                    public static string ToString() { return AsString; }
                }
                public static class QuadCorrFibiX_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrFibiX_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class QuadCorrFibiY_FIB
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrFibiY_FIB";
                    public static string ToString() { return AsString; }
                }
                public static class L1WobblerOnControllable
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.L1WobblerOnControllable";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigCorrFibiRAT_Table sits here, apart from the other StigCorrFibi… keys. Its
                /// position in the file does not affect its path.
                /// </summary>
                public static class StigCorrFibiRAT_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrFibiRAT_Table";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// V2SupCorr has no underscore after V2, unlike the V2_… keys above, so it does not
                /// share their V2_ prefix.
                /// </summary>
                public static class V2SupCorr
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V2SupCorr";
                    public static string ToString() { return AsString; }
                }
                public static class VSuppressorAlign
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.VSuppressorAlign";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BeamDeflACLowIsEnabled and BeamDeflACUppIsEnabled differ only in Low versus Upp.
                /// The IsEnabled suffix is text in the key; no flag value is held here.
                /// </summary>
                public static class BeamDeflACLowIsEnabled
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamDeflACLowIsEnabled";
                    public static string ToString() { return AsString; }
                }
                public static class BeamDeflACUppIsEnabled
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamDeflACUppIsEnabled";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// HighVoltageCorrection_Table uses the _Table suffix with an underscore, like
                /// StigBalanceA_Table and unlike ApertureBDAOffsetTable2.
                /// </summary>
                public static class HighVoltageCorrection_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.HighVoltageCorrection_Table";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// ManualBypass is a flat leaf, reached as
                /// Instrument.Alignments.IonOptics.ManualBypass.
                /// </summary>
                public static class ManualBypass
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.ManualBypass";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// OctuGain is both a key and a parent. Its own AsString names the group itself and
                /// has four segments, while each nested pair key adds a fifth segment after a dot.
                /// </summary>
                public static class OctuGain
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.OctuGain";
                    /// <summary>
                    /// This ToString returns only the parent path. It does not list or build the
                    /// child keys, which each have their own AsString.
                    /// </summary>
                    public static string ToString() { return AsString; }
                    /// <summary>
                    /// A child key is the parent key, a dot, and the child class name, so
                    /// "…IonOptics.OctuGain" plus ".LowerPair0" gives this string. A new child must
                    /// follow the same join.
                    /// </summary>
                    public static class LowerPair0
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.LowerPair0";
                        public static string ToString() { return AsString; }
                    }
                    public static class LowerPair1
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.LowerPair1";
                        public static string ToString() { return AsString; }
                    }
                    public static class LowerPair2
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.LowerPair2";
                        public static string ToString() { return AsString; }
                    }
                    public static class LowerPair3
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.LowerPair3";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// The pair index 0 to 3 is baked into each class name, with no array or
                    /// indexer over them. A caller that holds a pair number has to choose the
                    /// matching class itself, for example with a switch over the four AsString
                    /// constants.
                    /// </summary>
                    public static class UpperPair0
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.UpperPair0";
                        public static string ToString() { return AsString; }
                    }
                    public static class UpperPair1
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.UpperPair1";
                        public static string ToString() { return AsString; }
                    }
                    public static class UpperPair2
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.UpperPair2";
                        public static string ToString() { return AsString; }
                    }
                    public static class UpperPair3
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.OctuGain.UpperPair3";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// RotationOffsetLowerToUpperOCTU sits beside OctuGain, not inside it, so its path
                /// has four segments even though it relates to the same lower and upper naming.
                /// </summary>
                public static class RotationOffsetLowerToUpperOCTU
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.RotationOffsetLowerToUpperOCTU";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// SlewRatePerHfw is a flat leaf; nothing here stores or scales a rate.
                /// </summary>
                public static class SlewRatePerHfw
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SlewRatePerHfw";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// SourceTipPositionXY and SourceTipPositionUV each keep both coordinates in one
                /// key, differing only in the final two letters.
                /// </summary>
                public static class SourceTipPositionXY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SourceTipPositionXY";
                    public static string ToString() { return AsString; }
                }
                public static class SourceTipPositionUV
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SourceTipPositionUV";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// "…BeamShiftCoincidence" is a leading substring of this key. They are separate
                /// siblings, so only exact string comparison tells them apart.
                /// </summary>
                public static class BeamShiftCoincidenceCorrection
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftCoincidenceCorrection";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BoosterOnThreshold is a flat leaf with the usual AsString and ToString pair.
                /// </summary>
                public static class BoosterOnThreshold
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BoosterOnThreshold";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// DisableManualOverrideIonStigFocus and EnableManualOverrideIonStigFocus are two
                /// independent keys. This code does not keep them mutually exclusive or link them
                /// in any way.
                /// </summary>
                public static class DisableManualOverrideIonStigFocus
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.DisableManualOverrideIonStigFocus";
                    public static string ToString() { return AsString; }
                }
                public static class EnableManualOverrideIonStigFocus
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.EnableManualOverrideIonStigFocus";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadSteering_Table is distinct from QuadSteeringCorrFibiRAT_Table and from the
                /// QuadSteeringX_FIB and Y_FIB keys; all are siblings.
                /// </summary>
                public static class QuadSteering_Table
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadSteering_Table";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BSCorrFibi names the group head, but the BSCorrFibi… keys declared earlier are
                /// its siblings, not nested classes, so removing this class leaves their paths
                /// unchanged.
                /// </summary>
                public static class BSCorrFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrFibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BSCorrZeroOffsetFibi and BSCorrZeroOffsetFibiTable differ only by the trailing
                /// Table. Prefix matching would again join them, so compare whole keys.
                /// </summary>
                public static class BSCorrZeroOffsetFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrZeroOffsetFibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// Table is appended here with no underscore, unlike the …_Table keys elsewhere;
                /// keep that exact spelling in both class name and string.
                /// </summary>
                public static class BSCorrZeroOffsetFibiTable
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrZeroOffsetFibiTable";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// BSCorrAngleOffsetFibi and BSCorrSlopeScalingFibi put Fibi at the end of the
                /// segment, the reverse of the BSCorrFibi… keys that put it in the middle.
                /// </summary>
                public static class BSCorrAngleOffsetFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrAngleOffsetFibi";
                    public static string ToString() { return AsString; }
                }
                public static class BSCorrSlopeScalingFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.BSCorrSlopeScalingFibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigCorrFibi is the head name for the StigCorrFibi… siblings, with the same flat
                /// layout as BSCorrFibi.
                /// </summary>
                public static class StigCorrFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigCorrFibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadCorrFibi and the ZeroOffset, AngleOffset and SlopeScaling keys after it
                /// repeat the BSCorr… naming with QuadCorr in front, each as a flat leaf.
                /// </summary>
                public static class QuadCorrFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrFibi";
                    public static string ToString() { return AsString; }
                }
                public static class QuadCorrZeroOffsetFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrZeroOffsetFibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadCorrZeroOffsetFibiTable also appends Table without an underscore, matching
                /// its BSCorr counterpart.
                /// </summary>
                public static class QuadCorrZeroOffsetFibiTable
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrZeroOffsetFibiTable";
                    public static string ToString() { return AsString; }
                }
                public static class QuadCorrAngleOffsetFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrAngleOffsetFibi";
                    public static string ToString() { return AsString; }
                }
                public static class QuadCorrSlopeScalingFibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadCorrSlopeScalingFibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// V2_FIB_Align_Fibi extends the V2_FIB_Align text of an earlier key inside the
                /// same segment, so the earlier key is its prefix without being its parent.
                /// </summary>
                public static class V2_FIB_Align_Fibi
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V2_FIB_Align_Fibi";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// AlignmentModeIndex is a flat leaf. It holds only the key, not an index value or
                /// its range.
                /// </summary>
                public static class AlignmentModeIndex
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.AlignmentModeIndex";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// The 2 in ApertureBDAOffsetTable2 is part of the name; no other key in this code
                /// ends in Table1 or a plain Table for this aperture.
                /// </summary>
                public static class ApertureBDAOffsetTable2
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.ApertureBDAOffsetTable2";
                    public static string ToString() { return AsString; }
                }
                public static class CenteredSourcePosition
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CenteredSourcePosition";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadRange, SwfpPosition and SwfpSTO are flat leaves; the STO capitals are kept
                /// as written in both places.
                /// </summary>
                public static class QuadRange
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadRange";
                    public static string ToString() { return AsString; }
                }
                public static class SwfpPosition
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SwfpPosition";
                    public static string ToString() { return AsString; }
                }
                public static class SwfpSTO
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SwfpSTO";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// ApertureBAAOffsetTable2 mirrors ApertureBDAOffsetTable2 with BAA in place of
                /// BDA.
                /// </summary>
                public static class ApertureBAAOffsetTable2
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.ApertureBAAOffsetTable2";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// CopyAllSlices is a parent key with two child keys, FromSlice and ToSlice, each
                /// one segment deeper. The child classes hold only names; no slice numbers or copy
                /// logic live here.
                /// </summary>
                public static class CopyAllSlices
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyAllSlices";
                    public static string ToString() { return AsString; }
                    /// <summary>
                    /// The child path is "…IonOptics.CopyAllSlices" plus ".FromSlice", built by
                    /// hand with the same dot join used under OctuGain.
                    /// </summary>
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyAllSlices.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// ToSlice follows FromSlice with the same five-segment shape under the same
                    /// parent.
                    /// </summary>
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyAllSlices.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// Every Copy…Slice class nests its own FromSlice and ToSlice. These are different
                /// types with the same simple name, so code must qualify them with the parent, and
                /// importing two parents with using static would make FromSlice ambiguous.
                /// </summary>
                public static class CopyBSCorrSlice
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyBSCorrSlice";
                    public static string ToString() { return AsString; }
                    /// <summary>
                    /// This FromSlice key differs from CopyAllSlices.FromSlice only in the parent
                    /// segment; copying a child block to a new parent means changing that segment
                    /// in both strings.
                    /// </summary>
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyBSCorrSlice.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyBSCorrSlice.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// CopyQuadSteeringSlice repeats the parent plus FromSlice and ToSlice layout with
                /// its own fourth segment.
                /// </summary>
                public static class CopyQuadSteeringSlice
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyQuadSteeringSlice";
                    public static string ToString() { return AsString; }
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyQuadSteeringSlice.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyQuadSteeringSlice.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// CopyStigBalanceSlice follows the same three-key layout: one parent key and two
                /// five-segment child keys.
                /// </summary>
                public static class CopyStigBalanceSlice
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyStigBalanceSlice";
                    public static string ToString() { return AsString; }
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyStigBalanceSlice.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyStigBalanceSlice.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// CopyStigCorrSlice has the same layout; its child strings must start with this
                /// exact parent text.
                /// </summary>
                public static class CopyStigCorrSlice
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyStigCorrSlice";
                    public static string ToString() { return AsString; }
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyStigCorrSlice.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyStigCorrSlice.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// CopyV2AlignSlice keeps V2 without an underscore in its name, and both child
                /// strings copy that spelling.
                /// </summary>
                public static class CopyV2AlignSlice
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyV2AlignSlice";
                    public static string ToString() { return AsString; }
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyV2AlignSlice.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyV2AlignSlice.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// CopyApertureBDAOffsetSlice is the last of the seven Copy…Slice groups, each with
                /// one parent key and two children.
                /// </summary>
                public static class CopyApertureBDAOffsetSlice
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.CopyApertureBDAOffsetSlice";
                    public static string ToString() { return AsString; }
                    public static class FromSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyApertureBDAOffsetSlice.FromSlice";
                        public static string ToString() { return AsString; }
                    }
                    public static class ToSlice
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.CopyApertureBDAOffsetSlice.ToSlice";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>
                /// V0_FIB_Align and V0_FIB_Align_Tot below have the same prefix relation as the V1
                /// pair: separate siblings, one key a leading substring of the other.
                /// </summary>
                public static class V0_FIB_Align
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V0_FIB_Align";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// L0Wobbler_FIB_Ampl and L0Wobbler_FIB_On pair up like the L1Wobbler_FIB_Ampl and
                /// L1Wobbler_FIB_On keys, differing only in L0 versus L1.
                /// </summary>
                public static class L0Wobbler_FIB_Ampl
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.L0Wobbler_FIB_Ampl";
                    public static string ToString() { return AsString; }
                }
                public static class L0Wobbler_FIB_On
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.L0Wobbler_FIB_On";
                    public static string ToString() { return AsString; }
                }
                public static class L1Wobbler_FIB_On
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.L1Wobbler_FIB_On";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// LoadOrthoAndMagAlignment and SaveOrthoAndMagAlignment further down form one more
                /// load and save pair, linked only by their spelling.
                /// </summary>
                public static class LoadOrthoAndMagAlignment
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.LoadOrthoAndMagAlignment";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// QuadSteeringInitX and QuadSteeringInitY split the axes into two keys, like
                /// QuadSteeringX_FIB and QuadSteeringY_FIB but without the _FIB suffix.
                /// </summary>
                public static class QuadSteeringInitX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadSteeringInitX";
                    public static string ToString() { return AsString; }
                }
                public static class QuadSteeringInitY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.QuadSteeringInitY";
                    public static string ToString() { return AsString; }
                }
                public static class SaveOrthoAndMagAlignment
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.SaveOrthoAndMagAlignment";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// StigmatorCosInitX, CosInitY, InitX, InitY, SinInitX and SinInitY give six flat
                /// keys, with Init placed after Cos or Sin and before the axis letter.
                /// </summary>
                public static class StigmatorCosInitX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorCosInitX";
                    public static string ToString() { return AsString; }
                }
                public static class StigmatorCosInitY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorCosInitY";
                    public static string ToString() { return AsString; }
                }
                public static class StigmatorInitX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorInitX";
                    public static string ToString() { return AsString; }
                }
                public static class StigmatorInitY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorInitY";
                    public static string ToString() { return AsString; }
                }
                public static class StigmatorSinInitX
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorSinInitX";
                    public static string ToString() { return AsString; }
                }
                public static class StigmatorSinInitY
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.StigmatorSinInitY";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// V0_FIB_Align_Tot has V0_FIB_Align as a leading substring of its key, so match it
                /// by the whole string.
                /// </summary>
                public static class V0_FIB_Align_Tot
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.V0_FIB_Align_Tot";
                    public static string ToString() { return AsString; }
                }
                /// <summary>
                /// PlasmaSource is a parent key whose nine children each add one segment after a
                /// dot. Its own ToString returns the four-segment parent path only.
                /// </summary>
                public static class PlasmaSource
                {
                    public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource";
                    public static string ToString() { return AsString; }
                    /// <summary>
                    /// ForwardPower and ReflectedPower are separate child keys under PlasmaSource.
                    /// Each is built as the parent path, a dot and the class name.
                    /// </summary>
                    public static class ForwardPower
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.ForwardPower";
                        public static string ToString() { return AsString; }
                    }
                    public static class ReflectedPower
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.ReflectedPower";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// CapacitorLoad and CapacitorTune, each with PreIgnition or PostIgnition, give
                    /// four child keys covering every pairing; each pairing is written out as its
                    /// own class.
                    /// </summary>
                    public static class CapacitorLoadPreIgnition
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.CapacitorLoadPreIgnition";
                        public static string ToString() { return AsString; }
                    }
                    public static class CapacitorTunePreIgnition
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.CapacitorTunePreIgnition";
                        public static string ToString() { return AsString; }
                    }
                    public static class CapacitorLoadPostIgnition
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.CapacitorLoadPostIgnition";
                        public static string ToString() { return AsString; }
                    }
                    public static class CapacitorTunePostIgnition
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.CapacitorTunePostIgnition";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// CapacitorPostIgnitionRampingSteps is a child key like the others; no step
                    /// count or limit is stored here.
                    /// </summary>
                    public static class CapacitorPostIgnitionRampingSteps
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.CapacitorPostIgnitionRampingSteps";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// TunePreIgnitionIsOn and TunePostIgnitionIsOn are the last two PlasmaSource
                    /// children and, like every class in this tree, hold only their key.
                    /// </summary>
                    public static class TunePreIgnitionIsOn
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.TunePreIgnitionIsOn";
                        public static string ToString() { return AsString; }
                    }
                    public static class TunePostIgnitionIsOn
                    {
                        public const string AsString = "Instrument.Alignments.IonOptics.PlasmaSource.TunePostIgnitionIsOn";
                        public static string ToString() { return AsString; }
                    }
                }
            }
        }
    }
}
