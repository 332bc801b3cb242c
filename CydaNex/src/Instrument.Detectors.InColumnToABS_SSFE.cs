/*
 * Defines a tree of nested static classes under Instrument.Detectors whose sole job is to supply
 * fixed string identifiers. Each class carries a const AsString holding its own dotted path,
 * starting at Instrument and leaving out the CydaNex namespace, and most also have a static
 * ToString() that returns the same value. Detector groups sit one level below Detectors, with
 * settings such as Gain and Offset below them, and many groups also hold a Segments class
 * containing leaves A to D. No state is shared and no call order matters, because each member is a
 * compile-time constant or returns one.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            /// <summary>
            /// Identifier group with two leaves, Gain and Offset. Every class in this tree keeps
            /// one rule: its AsString equals the parent's AsString, a dot, then its own class name,
            /// so Gain here is "Instrument.Detectors.InColumnCrossoverDetector" + "." + "Gain". The
            /// literals are written out in full rather than joined from the parent constant, so
            /// renaming a class does not change its string, and the name and the text must be
            /// edited together to keep the rule.
            /// </summary>
            public static class InColumnCrossoverDetector
            {
                /// <summary>
                /// As a const, the literal is copied into each assembly that refers to it when that
                /// assembly is compiled, so an edit here reaches another assembly only after that
                /// assembly is rebuilt. Being constant also lets it appear where C# requires a
                /// compile-time value, such as a switch case label or an attribute argument.
                /// </summary>
                public const string AsString = "Instrument.Detectors.InColumnCrossoverDetector";
                /// <summary>
                /// Static method that returns AsString. It shares its name with object.ToString,
                /// but the class is static and never instantiated, so it is reached only through
                /// the type, as InColumnCrossoverDetector.ToString(). A method call cannot stand in
                /// a case label or attribute, so code that needs a constant reads AsString instead.
                /// </summary>
                public static string ToString() { return AsString; }
                
                /// <summary>
                /// Leaf with no children. Its value has four dot-separated parts (Instrument,
                /// Detectors, InColumnCrossoverDetector, Gain), one more than the three parts of
                /// its parent.
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// Splitting this value on '.' gives InColumnCrossoverDetector at index 2 and
                    /// Gain at index 3. The same indices hold for every Gain or Offset leaf in the
                    /// file, because each one sits exactly two levels below Detectors.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.InColumnCrossoverDetector.Gain";
                    /// <summary>
                    /// Calling InColumnCrossoverDetector.Gain.ToString() gives the same text as
                    /// reading the constant. The method takes no arguments and adds no formatting.
                    /// </summary>
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Second leaf of the group. It shares the short name Offset with many classes in
                /// this file, and only its full string, with InColumnCrossoverDetector as the third
                /// part, keeps it apart from them.
                /// </summary>
                public static class Offset
                {
                    /// <summary>
                    /// No code in this file lists the classes or their values. A caller that needs
                    /// all of them has to name each one, or use reflection over the nested types.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.InColumnCrossoverDetector.Offset";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Group with six leaves: LeakCurrent, MaximumLeakCurrent, TimeToReachMaxLeakCurrent
            /// and LeakCurrentPredictor, followed by Gain and Offset. MirrorDetector below declares
            /// the same six names in the same order. Only the third path component separates their
            /// strings, for example "Instrument.Detectors.InColumnBSD.Gain" from
            /// "Instrument.Detectors.MirrorDetector.Gain".
            /// </summary>
            public static class InColumnBSD
            {
                public const string AsString = "Instrument.Detectors.InColumnBSD";
                /// <summary>
                /// Returns the group-level string, which has three parts, not any of the six leaf
                /// strings beneath it.
                /// </summary>
                public static string ToString() { return AsString; }
                
                /// <summary>
                /// Code comparing text can tell this leaf from MirrorDetector.LeakCurrent only by
                /// its string, because the two classes have the same simple name.
                /// </summary>
                public static class LeakCurrent
                {
                    public const string AsString = "Instrument.Detectors.InColumnBSD.LeakCurrent";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// The string repeats the class name letter for letter. The default string
                /// comparison in .NET is ordinal and case-sensitive, so the text
                /// "maximumleakcurrent" in lower case would not match it.
                /// </summary>
                public static class MaximumLeakCurrent
                {
                    public const string AsString = "Instrument.Detectors.InColumnBSD.MaximumLeakCurrent";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// The class name, and therefore the string, uses the short form Max, while the
                /// sibling above uses Maximum. Text lookups have to use each name exactly as
                /// declared.
                /// </summary>
                public static class TimeToReachMaxLeakCurrent
                {
                    public const string AsString = "Instrument.Detectors.InColumnBSD.TimeToReachMaxLeakCurrent";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Splitting this value on '.' yields four strings, and the last one,
                /// LeakCurrentPredictor, is the class name. The same split on any leaf in the file
                /// ends in that leaf's class name.
                /// </summary>
                public static class LeakCurrentPredictor
                {
                    public const string AsString = "Instrument.Detectors.InColumnBSD.LeakCurrentPredictor";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Gain and Offset follow the four leak-current leaves in this group. Declaration
                /// order has no effect on the values, which depend only on how the classes are
                /// nested.
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// Index 3 of the split is Gain, the same as under InColumnCrossoverDetector.
                    /// Code that keys only on the last part cannot tell the two apart, but the full
                    /// strings differ.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.InColumnBSD.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.InColumnBSD.Offset";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Same six leaves as InColumnBSD, declared in the same order. Each string differs from
            /// its InColumnBSD counterpart only in the third component, MirrorDetector.
            /// </summary>
            public static class MirrorDetector
            {
                public const string AsString = "Instrument.Detectors.MirrorDetector";
                public static string ToString() { return AsString; }
                
                public static class LeakCurrent
                {
                    public const string AsString = "Instrument.Detectors.MirrorDetector.LeakCurrent";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Worked length: "Instrument.Detectors." has 21 characters (10 + 1 + 9 + 1), so
                /// taking this value from index 21 onward gives
                /// "MirrorDetector.MaximumLeakCurrent", the path below Detectors.
                /// </summary>
                public static class MaximumLeakCurrent
                {
                    public const string AsString = "Instrument.Detectors.MirrorDetector.MaximumLeakCurrent";
                    public static string ToString() { return AsString; }
                }
                
                public static class TimeToReachMaxLeakCurrent
                {
                    public const string AsString = "Instrument.Detectors.MirrorDetector.TimeToReachMaxLeakCurrent";
                    public static string ToString() { return AsString; }
                }
                
                public static class LeakCurrentPredictor
                {
                    public const string AsString = "Instrument.Detectors.MirrorDetector.LeakCurrentPredictor";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.MirrorDetector.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.MirrorDetector.Offset";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Group with four leaves. Every detector group in this file has Gain and Offset, but
            /// only ETD has Grid and Scintillator, so those two strings have no counterpart
            /// elsewhere in the tree.
            /// </summary>
            public static class ETD
            {
                /// <summary>
                /// This is the shortest detector-level value in the file, because ETD is the
                /// shortest group name.
                /// </summary>
                public const string AsString = "Instrument.Detectors.ETD";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ETD.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ETD.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// A case label can use the constant directly, as case ETD.Grid.AsString:, which
                /// matches the text "Instrument.Detectors.ETD.Grid" and nothing under any other
                /// group.
                /// </summary>
                public static class Grid
                {
                    public const string AsString = "Instrument.Detectors.ETD.Grid";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Like Grid, this leaf has no counterpart under any other group, so both its last
                /// component and its full four-part string are unique in the file.
                /// </summary>
                public static class Scintillator
                {
                    public const string AsString = "Instrument.Detectors.ETD.Scintillator";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// First of six groups whose names start with CLD. Each has exactly two leaves,
            /// declared Offset first and Gain second, the reverse of the order in the groups above.
            /// The order changes nothing, because each value depends only on where the class is
            /// nested. None of the CLD groups contains a Segments class.
            /// </summary>
            public static class CLD_SegmentA
            {
                public const string AsString = "Instrument.Detectors.CLD_SegmentA";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentA.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentA.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Same shape as CLD_SegmentA. Its three strings differ from that group's only in the
            /// third component, CLD_SegmentB.
            /// </summary>
            public static class CLD_SegmentB
            {
                public const string AsString = "Instrument.Detectors.CLD_SegmentB";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentB.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Another two-leaf CLD group. The value "Instrument.Detectors.CLD_SegmentC.Gain"
            /// splits into four parts, with CLD_SegmentC third.
            /// </summary>
            public static class CLD_SegmentC
            {
                public const string AsString = "Instrument.Detectors.CLD_SegmentC";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentC.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentC.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Last of the four lettered CLD segment groups, A to D. Each of them yields one
            /// group-level string and two leaf strings.
            /// </summary>
            public static class CLD_SegmentD
            {
                public const string AsString = "Instrument.Detectors.CLD_SegmentD";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentD.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CLD_SegmentD.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// The name is carried into the string unchanged, underscore and mixed case included.
            /// So "Instrument.Detectors.CLD_AplusB.Offset" is the exact text a consumer must match
            /// under an ordinal comparison.
            /// </summary>
            public static class CLD_AplusB
            {
                public const string AsString = "Instrument.Detectors.CLD_AplusB";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CLD_AplusB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CLD_AplusB.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Final CLD group. Together the six CLD groups supply eighteen strings, three per
            /// group: the group itself, Offset and Gain.
            /// </summary>
            public static class CLD_CplusD
            {
                public const string AsString = "Instrument.Detectors.CLD_CplusD";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CLD_CplusD.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CLD_CplusD.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Trinity groups repeat the CLD shape: Offset then Gain, with no Segments class. The
            /// T1 or T2 prefix is part of the class name and therefore part of each value, which
            /// keeps TrinityT1 and TrinityT2 strings apart.
            /// </summary>
            public static class TrinityT1_SegmentA
            {
                public const string AsString = "Instrument.Detectors.TrinityT1_SegmentA";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_SegmentA.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_SegmentA.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Differs from TrinityT1_SegmentA only in the last letter of its class name, and so
            /// only in that letter within each of its three strings.
            /// </summary>
            public static class TrinityT1_SegmentB
            {
                public const string AsString = "Instrument.Detectors.TrinityT1_SegmentB";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_SegmentB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_SegmentB.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Two-leaf group. Its Gain value is "Instrument.Detectors.TrinityT1_AplusB" + "." +
            /// "Gain", following the parent-plus-name rule.
            /// </summary>
            public static class TrinityT1_AplusB
            {
                public const string AsString = "Instrument.Detectors.TrinityT1_AplusB";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_AplusB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_AplusB.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// AminusB and AplusB differ in the middle of the third component. A prefix check on
            /// "Instrument.Detectors.TrinityT1_A" therefore matches both groups and has to be
            /// extended to tell them apart.
            /// </summary>
            public static class TrinityT1_AminusB
            {
                public const string AsString = "Instrument.Detectors.TrinityT1_AminusB";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_AminusB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT1_AminusB.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// First of four TrinityT2 groups. Their names end in _E or _I, and those suffixes are
            /// copied into the values as they stand.
            /// </summary>
            public static class TrinityT2_SegmentA_E
            {
                public const string AsString = "Instrument.Detectors.TrinityT2_SegmentA_E";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_SegmentA_E.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_SegmentA_E.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            public static class TrinityT2_SegmentB_E
            {
                public const string AsString = "Instrument.Detectors.TrinityT2_SegmentB_E";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_SegmentB_E.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_SegmentB_E.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// This group and TrinityT2_AplusB_I below produce strings that differ in one
            /// character, E versus I, at the end of the third component.
            /// </summary>
            public static class TrinityT2_AplusB_E
            {
                public const string AsString = "Instrument.Detectors.TrinityT2_AplusB_E";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_AplusB_E.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_AplusB_E.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// Last Trinity group. Like the others, it has only Offset and Gain.
            /// </summary>
            public static class TrinityT2_AplusB_I
            {
                public const string AsString = "Instrument.Detectors.TrinityT2_AplusB_I";
                public static string ToString() { return AsString; }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_AplusB_I.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.TrinityT2_AplusB_I.Gain";
                    public static string ToString() { return AsString; }
                } 
            }
            
            /// <summary>
            /// First of the groups with three levels. Besides Gain and Offset it has Segments,
            /// which carries its own string and contains four single-letter leaves, A, B, C and D.
            /// That gives eight strings per group: the group, Gain, Offset, Segments and the four
            /// segments. A segment value has five dot-separated parts; for example,
            /// "Instrument.Detectors.CBS_SSFE_All.Segments.C" splits into Instrument, Detectors,
            /// CBS_SSFE_All, Segments and C.
            /// </summary>
            public static class CBS_SSFE_All
            {
                /// <summary>
                /// Group-level value. The Segments string extends it with ".Segments", and each
                /// segment value extends that with one more dot and a letter.
                /// </summary>
                public const string AsString = "Instrument.Detectors.CBS_SSFE_All";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Segments is both a container and an identifier. Code can refer to the whole set
                /// by this string, or to one segment by the string of A, B, C or D.
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// This value has four parts when split on '.'. Code that needs a segment's
                    /// group name can take index 2 of either this value or the segment's five-part
                    /// value.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Segments";
                    public static string ToString() { return AsString; }
                    
                    /// <summary>
                    /// Single-letter leaf. The bare name A recurs under every Segments class, and
                    /// only the full value, with CBS_SSFE_All as the third part, keeps it distinct.
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// A literal, not an expression built from Segments.AsString. If the
                        /// Segments string is edited, this line has to be edited to match for the
                        /// parent-plus-name rule to hold.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_All.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Same layout as CBS_SSFE_All, with CBS_SSFE_Custom as the third component of all
            /// eight of its strings.
            /// </summary>
            public static class CBS_SSFE_Custom
            {
                public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Its four segment leaves are reached as CBS_SSFE_Custom.Segments.A through .D.
                /// The same names under CBS_SSFE_All resolve to different classes and different
                /// strings.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Only the trailing 2 separates these eight strings from those of CBS_SSFE_Custom. A
            /// prefix test with StartsWith("Instrument.Detectors.CBS_SSFE_Custom") matches both
            /// groups. Including the following dot, as "Instrument.Detectors.CBS_SSFE_Custom.",
            /// matches only the group without the 2.
            /// </summary>
            public static class CBS_SSFE_Custom2
            {
                public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// The segment leaves here carry Custom2 in their values. So
                /// "Instrument.Detectors.CBS_SSFE_Custom2.Segments.A" and the A under
                /// CBS_SSFE_Custom differ only by the 2.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_Custom2.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Three-level group like CBS_SSFE_All, identified by CBS_SSFE_LowAngle as the third
            /// component of its eight values.
            /// </summary>
            public static class CBS_SSFE_LowAngle
            {
                public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_LowAngle.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// The string copies the class name character for character. Matching code must use
            /// CBS_SSFE_AnularB exactly as written here, with the same letters and case.
            /// </summary>
            public static class CBS_SSFE_AnularB
            {
                public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularB.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Differs from CBS_SSFE_AnularB only in the last letter of its name, B becoming C, and
            /// in the same position in each of its eight strings.
            /// </summary>
            public static class CBS_SSFE_AnularC
            {
                public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_AnularC.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Last of the CBS groups, holding Gain, Offset and Segments A to D like the others.
            /// There are seven CBS groups from CBS_SSFE_All to here, so the CBS family supplies
            /// fifty-six strings.
            /// </summary>
            public static class CBS_SSFE_HighAngle
            {
                public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// The fourth component of each value below is Segments and the fifth is the
                /// letter. A to D here complete the CBS segment strings: twenty-eight in total
                /// across the seven groups.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.CBS_SSFE_HighAngle.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// ABS groups follow the CBS layout exactly: Gain, Offset, and Segments with A to D.
            /// The two families differ in the first letter of the third component. So
            /// "Instrument.Detectors.ABS_SSFE_All.Gain" and
            /// "Instrument.Detectors.CBS_SSFE_All.Gain" match in every character but one.
            /// </summary>
            public static class ABS_SSFE_All
            {
                /// <summary>
                /// Changing the first letter of the third component from A to C turns this value
                /// into the CBS_SSFE_All group string. The same change maps each ABS_SSFE_All value
                /// to its CBS_SSFE_All counterpart.
                /// </summary>
                public const string AsString = "Instrument.Detectors.ABS_SSFE_All";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// Each segment value is this Segments value plus a dot and the letter. For
                /// example, "Instrument.Detectors.ABS_SSFE_All.Segments" + "." + "B" gives the
                /// string held by B below.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_All.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Eight strings with ABS_SSFE_Custom as the third component. The same StartsWith
            /// caution applies as for the CBS custom groups, because ABS_SSFE_Custom2 shares this
            /// prefix.
            /// </summary>
            public static class ABS_SSFE_Custom
            {
                public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Same layout as ABS_SSFE_Custom. The 2 at the end of the group name is the only
            /// difference in its values.
            /// </summary>
            public static class ABS_SSFE_Custom2
            {
                public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_Custom2.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Same three-level layout, with Gain, Offset and Segments A to D, identified by
            /// ABS_SSFE_AnularA.
            /// </summary>
            public static class ABS_SSFE_AnularA
            {
                public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularA.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// ABS counterpart of CBS_SSFE_AnularB. Its values differ from that group's only in the
            /// first letter of the third component.
            /// </summary>
            public static class ABS_SSFE_AnularB
            {
                public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularB.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Another three-level ABS group. Its segment value for D is
            /// "Instrument.Detectors.ABS_SSFE_AnularC.Segments.D".
            /// </summary>
            public static class ABS_SSFE_AnularC
            {
                public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Offset";
                    public static string ToString() { return AsString; }
                }
                
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_AnularC.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            /// <summary>
            /// Last ABS group with a Segments class. That class and its four leaves follow the same
            /// parent, dot, name rule.
            /// </summary>
            public static class ABS_SSFE_HighAngle
            {
                public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle";
                public static string ToString() { return AsString; }
                
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Offset";
                    public static string ToString() { return AsString; }
                }
                
                /// <summary>
                /// The file has fourteen Segments classes, seven under CBS groups and seven under
                /// ABS groups, and each holds A to D.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Segments";
                    public static string ToString() { return AsString; }
                    
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Segments.A";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Segments.B";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Segments.C";
                        public static string ToString() { return AsString; }
                    }
                    
                    public static class D
                    {
                        /// <summary>
                        /// Last segment string in the file. Like every segment value, it has five
                        /// dot-separated parts.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.ABS_SSFE_HighAngle.Segments.D";
                        public static string ToString() { return AsString; }
                    } 
                } 
            }
            
            public static partial class ABS_SSFE_LowAngle
            {
                /// <summary>
                /// ABS_SSFE_LowAngle and its Offset are declared partial. The compiler merges every
                /// declaration of each class in the assembly into one type, so a member name such
                /// as AsString or Gain may be declared only once across them. In this block the
                /// group holds two leaves, Gain and Offset.
                /// </summary>
                public const string AsString = "Instrument.Detectors.ABS_SSFE_LowAngle";
                /// <summary>
                /// The static ToString of the group returns the detector-level string, which has
                /// three parts.
                /// </summary>
                public static string ToString() { return AsString; }
                
                /// <summary>
                /// Gain under ABS_SSFE_LowAngle has both the constant and the static ToString, and
                /// both give "Instrument.Detectors.ABS_SSFE_LowAngle.Gain".
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_LowAngle.Gain";
                    public static string ToString() { return AsString; }
                }
                
                public static partial class Offset
                {
                    /// <summary>
                    /// The constant can serve directly as a case label, case
                    /// ABS_SSFE_LowAngle.Offset.AsString:, to match the text
                    /// "Instrument.Detectors.ABS_SSFE_LowAngle.Offset".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.ABS_SSFE_LowAngle.Offset";
                }
            }
        }
    }
}
