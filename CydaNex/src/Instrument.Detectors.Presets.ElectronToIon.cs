/*
 * Builds a tree of nested static classes under Instrument.Detectors.Presets that exists only to
 * hand out fixed dotted strings. Each node's AsString constant spells the chain of enclosing class
 * names from Instrument down to that node, without the CydaNex namespace. A static ToString on the
 * same node returns that constant, so callers can use either the constant or a method call on the
 * type name. The tree splits into an Electron branch and an Ion branch, with settings leaves such
 * as Gain, Offset, Bias, Grid or Mirror at the bottom. No state is kept and no call order matters,
 * and the partial classes let other declarations add members to the same nodes.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class Presets
            {
                public static partial class Electron
                {
                    public static partial class Mode2
                    {
                        public static partial class STEM3_GMode
                        {
                            public static partial class AnnularCustom3
                            {
                                /// <summary>
                                /// Leaf under the partial AnnularCustom3. In this declaration
                                /// AnnularCustom3 holds only this nested class, so the one string
                                /// for that branch here is the Gain path; an AsString for
                                /// AnnularCustom3 itself, if any, would come from another partial
                                /// declaration.
                                /// </summary>
                                public static class Gain
                                {
                                    /// <summary>
                                    /// Because this is a const, the compiler copies the literal
                                    /// into every caller that reads it, including callers in other
                                    /// assemblies. Editing the text therefore only reaches callers
                                    /// that are rebuilt. Renaming a class does not change the
                                    /// string either, so the literal must be edited by hand to keep
                                    /// matching the nesting path.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom3.Gain";
                                    /// <summary>
                                    /// A static class cannot have instance members, so this is a
                                    /// static method that hides the inherited object.ToString by
                                    /// name; the new modifier only stops the compiler's hiding
                                    /// warning. Two classes here are named Gain, so a call outside
                                    /// the tree needs the full path, such as
                                    /// Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom3.Gain.ToString().
                                    /// </summary>
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// Unlike AnnularCustom3 just above, this sibling is not partial and is
                            /// complete here: it has its own AsString and ToString plus the two
                            /// leaves Offset and Gain.
                            /// </summary>
                            public static class AnnularCustom4
                            {
                                /// <summary>
                                /// Worked example of the naming rule: the enclosing chain is
                                /// Instrument, Detectors, Presets, Electron, Mode2, STEM3_GMode,
                                /// AnnularCustom4, so the string is those seven names joined by
                                /// dots, with no leading namespace.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom4";
                                /// <summary>
                                /// Returns the constant unchanged, so AnnularCustom4.ToString() and
                                /// AnnularCustom4.AsString always give the same text. One
                                /// difference: the method result is fetched at run time, while the
                                /// constant is copied into callers when they are compiled.
                                /// </summary>
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Leaf with no children; its string is the parent's AsString with
                                /// ".Offset" appended, the pattern every leaf in this tree follows.
                                /// </summary>
                                public static class Offset
                                {
                                    /// <summary>
                                    /// Same text as AnnularCustom4.AsString plus ".Offset"; it is
                                    /// written out in full rather than built from the parent, so
                                    /// the two literals have to be kept in step by hand.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom4.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Gain comes after Offset here, while under AnnularCustom3 Gain is
                                /// the only leaf; order does not matter because each node is
                                /// reached by name, not by position.
                                /// </summary>
                                public static class Gain
                                {
                                    /// <summary>
                                    /// The AnnularCustom4 node and both its leaves begin with the
                                    /// same prefix, so a caller can test membership with an ordinal
                                    /// prefix check that includes the trailing dot, as in
                                    /// "….AnnularCustom4.", which keeps it from matching a longer
                                    /// sibling name.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom4.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// Third detector node under STEM3_GMode. It has the same Offset and
                            /// Gain pair as AnnularCustom4 but is spelled Angular rather than
                            /// Annular, and that spelling is carried into its strings.
                            /// </summary>
                            public static class AngularCustom
                            {
                                /// <summary>
                                /// Ends in ".STEM3_GMode.AngularCustom"; the underscore in
                                /// STEM3_GMode is a literal character of the key, not a separator,
                                /// so splitting on '.' gives STEM3_GMode as a single segment.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AngularCustom";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Offset leaf for AngularCustom. Its string differs from
                                /// AnnularCustom4.Offset only in the segment before ".Offset", so
                                /// anything that compares these keys must use the whole string.
                                /// </summary>
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AngularCustom.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Closes the STEM3_GMode group; the next nodes, PMT and TLD, sit
                                /// one level up, directly under Mode2.
                                /// </summary>
                                public static class Gain
                                {
                                    /// <summary>
                                    /// The constant is public, so any code that can see the class
                                    /// can read it; it cannot be changed at run time.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AngularCustom.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>
                        /// A Mode2 node declared as a sibling of STEM3_GMode, not inside it, so its
                        /// path skips that segment:
                        /// "Instrument.Detectors.Presets.Electron.Mode2.PMT".
                        /// </summary>
                        public static class PMT
                        {
                            /// <summary>
                            /// This literal has six dot-separated segments, one fewer than the
                            /// STEM3_GMode detectors, because PMT sits one level higher in the
                            /// tree.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.PMT";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// Offset and Gain under PMT are classes distinct from the ones under
                            /// AnnularCustom4 and AngularCustom; C# allows the same nested name
                            /// under different parents, so the enclosing class must be named to
                            /// tell them apart.
                            /// </summary>
                            public static class Offset
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.PMT.Offset";
                                public static new string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// Declared after Offset, unlike AnnularCustom3 where Gain is alone;
                            /// the resulting string ends "Mode2.PMT.Gain".
                            /// </summary>
                            public static class Gain
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.PMT.Gain";
                                public static new string ToString() { return AsString; }
                            }
                        }
                        /// <summary>
                        /// Groups five presets, SE, BSE, Custom, DHV and CN, each with the same
                        /// four leaves Gain, Offset, SuctionTube and Mirror. A key added to one
                        /// preset is not added to the others automatically.
                        /// </summary>
                        public static class TLD
                        {
                            /// <summary>
                            /// Path "Instrument.Detectors.Presets.Electron.Mode2.TLD". A separate
                            /// TLD node exists under Ion.Mode3, and its string differs only in the
                            /// branch segments Ion and Mode3.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// In this Mode2 branch the leaves hang directly under SE. In the
                            /// Ion.Mode3 TLD branch an extra SEQ or RTM level sits between SE and
                            /// the leaves, so the two trees have different depths.
                            /// </summary>
                            public static class SE
                            {
                                /// <summary>
                                /// Names the SE preset node itself. Its leaf strings repeat this
                                /// text with one more segment, for example ".TLD.SE.Mirror".
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.SE";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Gain is listed first in the TLD presets, whereas under PMT and
                                /// AnnularCustom4 Offset comes first; declaration order has no
                                /// effect on the keys.
                                /// </summary>
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.SE.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Gives ".TLD.SE.Offset". The name Offset resolves to this nested
                                /// class only inside SE; from TLD's level, Offset alone does not
                                /// refer to anything.
                                /// </summary>
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.SE.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// A leaf that appears only under TLD nodes in this file, both here
                                /// and in the Ion.Mode3 TLD branch; the other detector groups do
                                /// not have it.
                                /// </summary>
                                public static class SuctionTube
                                {
                                    /// <summary>
                                    /// Full key for this leaf. Identifiers cannot contain dots, so
                                    /// each segment is exactly one class name and the string splits
                                    /// back into the class chain.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.SE.SuctionTube";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Second TLD-only leaf, declared after SuctionTube. Like every
                                /// leaf it has no children.
                                /// </summary>
                                public static class Mirror
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.SE.Mirror";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// Same four leaves as SE. Only the preset segment changes, so
                            /// ".TLD.BSE.Gain" and ".TLD.SE.Gain" differ in that one segment.
                            /// </summary>
                            public static class BSE
                            {
                                /// <summary>
                                /// Path of the BSE preset node under Mode2 TLD. It has the same
                                /// depth and length pattern as the SE node above.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.BSE";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Gain leaf of the BSE preset; its string is "….TLD.BSE.Gain".
                                /// </summary>
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.BSE.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.BSE.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Leaf string is "….TLD.BSE.SuctionTube"; the exact capitalisation
                                /// is part of the key, so a case-sensitive lookup will not match
                                /// "suctiontube".
                                /// </summary>
                                public static class SuctionTube
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.BSE.SuctionTube";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Final leaf of BSE, giving "….TLD.BSE.Mirror".
                                /// </summary>
                                public static class Mirror
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.BSE.Mirror";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// A Custom preset under Mode2 TLD. The Ion.ETD, Ion.Mode3.ETD,
                            /// Ion.Mode3.ICE and Ion.Mode3.TLD nodes also contain a Custom class,
                            /// each with its own path.
                            /// </summary>
                            public static class Custom
                            {
                                /// <summary>
                                /// Text "Instrument.Detectors.Presets.Electron.Mode2.TLD.Custom".
                                /// Any other Custom node has a different prefix, so the keys never
                                /// collide.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.Custom";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Gain leaf of this Custom preset. It uses the same four-leaf set
                                /// as SE and BSE, with no SEQ or RTM level in between.
                                /// </summary>
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.Custom.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.Custom.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// SuctionTube leaf for the Custom preset, with the string
                                /// "….TLD.Custom.SuctionTube".
                                /// </summary>
                                public static class SuctionTube
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.Custom.SuctionTube";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Mirror
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.Custom.Mirror";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// Fourth TLD preset, built the same way as SE, BSE and Custom with the
                            /// Gain, Offset, SuctionTube, Mirror set.
                            /// </summary>
                            public static class DHV
                            {
                                /// <summary>
                                /// Key for the DHV preset node itself, one segment shorter than
                                /// each of its four leaf keys.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.DHV";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Gain leaf string "….TLD.DHV.Gain".
                                /// </summary>
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.DHV.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.DHV.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// SuctionTube leaf of DHV.
                                /// </summary>
                                public static class SuctionTube
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.DHV.SuctionTube";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Mirror
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.DHV.Mirror";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// Fifth and last TLD preset in the Electron branch; after it the
                            /// nesting closes back out through TLD, Mode2 and Electron to Presets.
                            /// </summary>
                            public static class CN
                            {
                                /// <summary>
                                /// Path ends ".Mode2.TLD.CN".
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.CN";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Gain leaf of CN. Its string shares everything before the last
                                /// segment with the three sibling leaves below.
                                /// </summary>
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.CN.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.CN.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class SuctionTube
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.CN.SuctionTube";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Last leaf of the Electron branch in this file. Past this point
                                /// the Ion subtree begins, as a sibling of Electron under Presets.
                                /// </summary>
                                public static class Mirror
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode2.TLD.CN.Mirror";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                        }
                    }
                }
                public static partial class Ion
                {
                    /// <summary>
                    /// Ion is declared partial, but in this declaration it carries its own AsString
                    /// and ToString, unlike Electron, which here only nests classes. The key is the
                    /// shortest in the Ion branch: "Instrument.Detectors.Presets.Ion".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.Presets.Ion";
                    /// <summary>
                    /// Called as Instrument.Detectors.Presets.Ion.ToString(); it returns the
                    /// four-segment key above.
                    /// </summary>
                    public static new string ToString() { return AsString; }
                    /// <summary>
                    /// Top-level ETD under Ion. Its leaves sit two levels below it, behind a preset
                    /// (SE or Custom) and then SEQ or RTM, which gives the deepest keys of this
                    /// branch outside Mode3.
                    /// </summary>
                    public static class ETD
                    {
                        /// <summary>
                        /// String "Instrument.Detectors.Presets.Ion.ETD". A second ETD sits under
                        /// Ion.Mode3, so the Mode3 segment is what tells the two apart.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.Presets.Ion.ETD";
                        public static new string ToString() { return AsString; }
                        /// <summary>
                        /// This SE sits under Ion.ETD. It is a different class from the SE under
                        /// Electron.Mode2.TLD, and unlike that one it does not hold leaves
                        /// directly.
                        /// </summary>
                        public static class SE
                        {
                            public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// SEQ and RTM below each have the same three leaves Gain, Offset and
                            /// Bias; Bias appears only under ETD nodes in this file.
                            /// </summary>
                            public static class SEQ
                            {
                                /// <summary>
                                /// Worked example of depth: Instrument, Detectors, Presets, Ion,
                                /// ETD, SE, SEQ make seven segments, and a leaf such as Gain makes
                                /// eight.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.SEQ";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.SEQ.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.SEQ.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Bias leaf of ETD.SE.SEQ, with the string
                                /// "….Ion.ETD.SE.SEQ.Bias".
                                /// </summary>
                                public static class Bias
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.SEQ.Bias";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// Sibling of SEQ with identical leaves. Only the segment after SE
                            /// changes, so SEQ and RTM keys come in pairs.
                            /// </summary>
                            public static class RTM
                            {
                                /// <summary>
                                /// Key for Ion.ETD.SE.RTM. Its leaves append Gain, Offset or Bias.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.RTM";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.RTM.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.RTM.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Last leaf under ETD.SE; the block closes SE and returns to ETD
                                /// for the Custom preset.
                                /// </summary>
                                public static class Bias
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.SE.RTM.Bias";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>
                        /// Custom preset under Ion.ETD. It mirrors SE one for one: SEQ and RTM,
                        /// each with Gain, Offset and Bias.
                        /// </summary>
                        public static class Custom
                        {
                            /// <summary>
                            /// Only the preset segment differs from the SE node: ".ETD.Custom" in
                            /// place of ".ETD.SE".
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// SEQ under Custom, giving "….Ion.ETD.Custom.SEQ". Its three leaves
                            /// follow below.
                            /// </summary>
                            public static class SEQ
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.SEQ";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.SEQ.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.SEQ.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Bias under Custom.SEQ; the key ends ".Custom.SEQ.Bias".
                                /// </summary>
                                public static class Bias
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.SEQ.Bias";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// RTM under Custom, closing the Ion.ETD subtree once its three leaves
                            /// are declared.
                            /// </summary>
                            public static class RTM
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.RTM";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.RTM.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.RTM.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Final leaf of Ion.ETD. The next class, Mode3, opens a new
                                /// subtree at the same level as ETD under Ion.
                                /// </summary>
                                public static class Bias
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ETD.Custom.RTM.Bias";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                        }
                    }
                    /// <summary>
                    /// Mode3 repeats ETD one level deeper, then adds ICE and TLD groups. Inside
                    /// Mode3, the simple names ETD, ICE and TLD bind to Mode3's own nested classes
                    /// before any outer class of the same name, so code written here reaches
                    /// Mode3.ICE rather than Ion.ICE.
                    /// </summary>
                    public static class Mode3
                    {
                        /// <summary>
                        /// Key "Instrument.Detectors.Presets.Ion.Mode3"; every string below starts
                        /// with this prefix plus a dot.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3";
                        public static new string ToString() { return AsString; }
                        /// <summary>
                        /// Same shape as Ion.ETD: SE and Custom, each with SEQ and RTM, and each of
                        /// those with Gain, Offset and Bias. Each key carries the extra Mode3
                        /// segment.
                        /// </summary>
                        public static class ETD
                        {
                            /// <summary>
                            /// Six segments; compare "Instrument.Detectors.Presets.Ion.ETD", which
                            /// has five.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD";
                            public static new string ToString() { return AsString; }
                            public static class SE
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// A leaf under this SEQ has nine segments, for example
                                /// Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.SEQ.Gain.
                                /// </summary>
                                public static class SEQ
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.SEQ";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.SEQ.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.SEQ.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Bias leaf of the Mode3 ETD SE SEQ group.
                                    /// </summary>
                                    public static class Bias
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.SEQ.Bias";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>
                                /// RTM twin of the SEQ group above, with the same three leaves.
                                /// </summary>
                                public static class RTM
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.RTM";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.RTM.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.RTM.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Bias leaf closing the Mode3.ETD.SE subtree.
                                    /// </summary>
                                    public static class Bias
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.SE.RTM.Bias";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                            }
                            /// <summary>
                            /// Custom preset under Mode3.ETD, structured the same as the SE preset
                            /// beside it.
                            /// </summary>
                            public static class Custom
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// SEQ under Mode3.ETD.Custom.
                                /// </summary>
                                public static class SEQ
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.SEQ";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.SEQ.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.SEQ.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Bias under Mode3.ETD.Custom.SEQ.
                                    /// </summary>
                                    public static class Bias
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.SEQ.Bias";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>
                                /// RTM under Mode3.ETD.Custom. Its closing brace also ends the
                                /// Custom and ETD blocks, and ICE follows as a sibling of ETD.
                                /// </summary>
                                public static class RTM
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.RTM";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.RTM.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.RTM.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Last leaf of Mode3.ETD, with the key
                                    /// "….Mode3.ETD.Custom.RTM.Bias".
                                    /// </summary>
                                    public static class Bias
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ETD.Custom.RTM.Bias";
                                        public static new string ToString() { return AsString; }
                                    }

                                }
                            }
                        }
                        /// <summary>
                        /// Mode3's ICE group has presets SI and Custom, each with SEQ and RTM. Its
                        /// leaves are Gain, Offset, Grid, Converter and Scintillator, so there are
                        /// five per group in place of ETD's three.
                        /// </summary>
                        public static class ICE
                        {
                            /// <summary>
                            /// Key "Instrument.Detectors.Presets.Ion.Mode3.ICE"; the separate
                            /// Ion.ICE node later in the file lacks the Mode3 segment.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// The first preset here is SI, whereas under Mode3.ETD and Mode3.TLD
                            /// the first preset is SE.
                            /// </summary>
                            public static class SI
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// SEQ under Mode3.ICE.SI. Its five leaves all start with
                                /// "….Mode3.ICE.SI.SEQ.".
                                /// </summary>
                                public static class SEQ
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.SEQ";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.SEQ.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.SEQ.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Grid, Converter and Scintillator appear only under ICE nodes
                                    /// in this file, both here and in Ion.ICE.
                                    /// </summary>
                                    public static class Grid
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.SEQ.Grid";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Converter leaf; its string ends ".SI.SEQ.Converter".
                                    /// </summary>
                                    public static class Converter
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.SEQ.Converter";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Scintillator leaf, last of the five under this SEQ.
                                    /// </summary>
                                    public static class Scintillator
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.SEQ.Scintillator";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>
                                /// RTM under Mode3.ICE.SI. It has the same five leaves as the SEQ
                                /// above, differing only in the RTM segment.
                                /// </summary>
                                public static class RTM
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.RTM";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.RTM.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.RTM.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Grid leaf for Mode3.ICE.SI.RTM.
                                    /// </summary>
                                    public static class Grid
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.RTM.Grid";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Converter
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.RTM.Converter";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Closes the SI preset; Custom below repeats its shape.
                                    /// </summary>
                                    public static class Scintillator
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.SI.RTM.Scintillator";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                            }
                            /// <summary>
                            /// Custom preset of Mode3.ICE, again with SEQ and RTM and the five ICE
                            /// leaves each.
                            /// </summary>
                            public static class Custom
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// SEQ under Mode3.ICE.Custom.
                                /// </summary>
                                public static class SEQ
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.SEQ";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.SEQ.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.SEQ.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Grid leaf under Custom.SEQ.
                                    /// </summary>
                                    public static class Grid
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.SEQ.Grid";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Converter
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.SEQ.Converter";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Scintillator leaf under Custom.SEQ.
                                    /// </summary>
                                    public static class Scintillator
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.SEQ.Scintillator";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>
                                /// RTM under Mode3.ICE.Custom.
                                /// </summary>
                                public static class RTM
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.RTM";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.RTM.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.RTM.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Grid leaf under Custom.RTM.
                                    /// </summary>
                                    public static class Grid
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.RTM.Grid";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Converter
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.RTM.Converter";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Last leaf of Mode3.ICE. TLD follows as the third group under
                                    /// Mode3.
                                    /// </summary>
                                    public static class Scintillator
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.ICE.Custom.RTM.Scintillator";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// Mode3 TLD puts an SEQ or RTM level between each preset and its leaves,
                        /// which the Electron.Mode2 TLD does not do, while keeping the same leaves
                        /// Gain, Offset, SuctionTube and Mirror.
                        /// </summary>
                        public static class TLD
                        {
                            /// <summary>
                            /// Key "Instrument.Detectors.Presets.Ion.Mode3.TLD", a counterpart of
                            /// "Instrument.Detectors.Presets.Electron.Mode2.TLD".
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// SE preset of Mode3.TLD. Its keys have one more segment than the
                            /// matching Electron.Mode2.TLD.SE keys.
                            /// </summary>
                            public static class SE
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Worked example: "….Ion.Mode3.TLD.SE.SEQ.Mirror" here versus
                                /// "….Electron.Mode2.TLD.SE.Mirror" in the Electron branch.
                                /// </summary>
                                public static class SEQ
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.SEQ";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.SEQ.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.SEQ.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// SuctionTube leaf under SE.SEQ.
                                    /// </summary>
                                    public static class SuctionTube
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.SEQ.SuctionTube";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Mirror
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.SEQ.Mirror";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>
                                /// RTM under Mode3.TLD.SE, with the same four leaves as SEQ.
                                /// </summary>
                                public static class RTM
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.RTM";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.RTM.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.RTM.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class SuctionTube
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.RTM.SuctionTube";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Mirror leaf closing the SE preset.
                                    /// </summary>
                                    public static class Mirror
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.SE.RTM.Mirror";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                            }
                            /// <summary>
                            /// Custom preset of Mode3.TLD, laid out like SE.
                            /// </summary>
                            public static class Custom
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// SEQ under Mode3.TLD.Custom.
                                /// </summary>
                                public static class SEQ
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.SEQ";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.SEQ.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.SEQ.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// SuctionTube under Custom.SEQ.
                                    /// </summary>
                                    public static class SuctionTube
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.SEQ.SuctionTube";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Mirror
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.SEQ.Mirror";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>
                                /// RTM under Mode3.TLD.Custom, the final group of the Mode3
                                /// subtree.
                                /// </summary>
                                public static class RTM
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.RTM";
                                    public static new string ToString() { return AsString; }
                                    public static class Gain
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.RTM.Gain";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class Offset
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.RTM.Offset";
                                        public static new string ToString() { return AsString; }
                                    }
                                    public static class SuctionTube
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.RTM.SuctionTube";
                                        public static new string ToString() { return AsString; }
                                    }
                                    /// <summary>
                                    /// Last leaf of Mode3; after it the nesting returns to Ion for
                                    /// its own ICE node.
                                    /// </summary>
                                    public static class Mirror
                                    {
                                        public const string AsString = "Instrument.Detectors.Presets.Ion.Mode3.TLD.Custom.RTM.Mirror";
                                        public static new string ToString() { return AsString; }
                                    }
                                }
                            }
                        }
                    }
                    public static partial class ICE
                    {
                        /// <summary>
                        /// This ICE is partial and sits directly under Ion, not under Mode3, so its
                        /// key has no Mode3 segment: "Instrument.Detectors.Presets.Ion.ICE".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.Presets.Ion.ICE";
                        public static new string ToString() { return AsString; }
                        /// <summary>
                        /// Ion.ICE has two presets, SE and SI. Unlike Mode3.ICE, there is no Custom
                        /// preset in this declaration.
                        /// </summary>
                        public static class SE
                        {
                            public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// SEQ under Ion.ICE.SE, with the five ICE leaves.
                            /// </summary>
                            public static class SEQ
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.SEQ";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.SEQ.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.SEQ.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Grid leaf for Ion.ICE.SE.SEQ.
                                /// </summary>
                                public static class Grid
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.SEQ.Grid";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Converter
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.SEQ.Converter";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Scintillator
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.SEQ.Scintillator";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// RTM under Ion.ICE.SE with the same five leaves.
                            /// </summary>
                            public static class RTM
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.RTM";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.RTM.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.RTM.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Grid
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.RTM.Grid";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Converter under Ion.ICE.SE.RTM.
                                /// </summary>
                                public static class Converter
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.RTM.Converter";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Scintillator
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.RTM.Scintillator";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            /// <summary>
                            /// A childless node that sits beside SEQ and RTM under SE rather than
                            /// inside them, so it has one key for the whole preset:
                            /// "….Ion.ICE.SE.ChokeHVandCurrents".
                            /// </summary>
                            public static class ChokeHVandCurrents
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SE.ChokeHVandCurrents";
                                public static new string ToString() { return AsString; }
                            }
                        }

                        public static partial class SI
                        {
                            /// <summary>
                            /// SI is partial, and in this declaration it has SEQ and a partial RTM.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI";
                            public static new string ToString() { return AsString; }
                            /// <summary>
                            /// SEQ under Ion.ICE.SI, with the same five leaves as SE.SEQ.
                            /// </summary>
                            public static class SEQ
                            {
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.SEQ";
                                public static new string ToString() { return AsString; }
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.SEQ.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Offset
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.SEQ.Offset";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Grid leaf for Ion.ICE.SI.SEQ.
                                /// </summary>
                                public static class Grid
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.SEQ.Grid";
                                    public static new string ToString() { return AsString; }
                                }
                                public static class Converter
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.SEQ.Converter";
                                    public static new string ToString() { return AsString; }
                                }
                                /// <summary>
                                /// Scintillator leaf; its key ends ".ICE.SI.SEQ.Scintillator".
                                /// </summary>
                                public static class Scintillator
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.SEQ.Scintillator";
                                    public static new string ToString() { return AsString; }
                                }
                            }
                            public static partial class RTM
                            {
                                /// <summary>
                                /// RTM here is partial, unlike the other RTM classes in this file,
                                /// so another declaration may add members; in this one it holds
                                /// Gain and Offset.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.RTM";
                                public static new string ToString() { return AsString; }
                                /// <summary>
                                /// Gain leaf of Ion.ICE.SI.RTM.
                                /// </summary>
                                public static class Gain
                                {
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Gain";
                                    public static new string ToString() { return AsString; }
                                }
                                public static partial class Offset
                                {
                                    /// <summary>
                                    /// Offset is partial, and this declaration gives it only the
                                    /// constant, with the key
                                    /// "Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Offset".
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Offset";
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
