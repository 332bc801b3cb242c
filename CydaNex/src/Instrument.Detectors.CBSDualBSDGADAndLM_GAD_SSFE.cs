/*
 * Gives each node in a tree of nested static classes under Instrument.Detectors a fixed dotted
 * path, made of the class names from Instrument down to that node joined with dots. Most nodes
 * hold that path as a const AsString and return the same constant from a static ToString().
 * Callers can therefore read the field, which the compiler folds in as a literal, or call the
 * method on the type name. Nothing is stored at run time and no call order matters. Parent and
 * child paths are separate literals typed out in full, so they agree only as long as each one is
 * edited by hand.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class ABS_SSFE_LowAngle
            {
                public static partial class Offset
                {
                    /// <summary>
                    /// Returns whichever AsString C# name lookup reaches first from inside Offset.
                    /// A member of Offset itself wins, and only when Offset declares none does the
                    /// search move out to ABS_SSFE_LowAngle and then Detectors. Because the name is
                    /// unqualified, removing the nearer declaration would not break the build; the
                    /// method would quietly start returning an outer path.
                    /// </summary>
                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Groups segments A to D of ABS_SSFE_LowAngle. Each segment class is a leaf whose
                /// path is one level deeper than this one, for example
                /// "Instrument.Detectors.ABS_SSFE_LowAngle.Segments.A".
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// A const string is copied into every calling assembly when that assembly is
                    /// compiled. If this text changes, callers built earlier keep using the old
                    /// path until they are rebuilt. Each path is the chain of nested class names
                    /// below the CydaNex namespace, joined with dots. The namespace itself
                    /// never appears in any path.
                    /// </summary>
                    public const string AsString = @"Instrument.Detectors.ABS_SSFE_LowAngle.Segments";

                    /// <summary>
                    /// Marked new because every class, static ones included, inherits the instance
                    /// ToString() from object. A static method with the same empty signature hides
                    /// it, and new suppresses the compiler's hiding warning. A static class has no
                    /// instances to call object's method on, so Segments.ToString() written on the
                    /// type name reaches only this method and yields the path.
                    /// </summary>
                    public static new string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Leaf node with no further nesting.
                    /// Instrument.Detectors.ABS_SSFE_LowAngle.Segments.A.ToString() returns
                    /// "Instrument.Detectors.ABS_SSFE_LowAngle.Segments.A", which is the Segments
                    /// path with ".A" appended.
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// As a const, this value can go where only compile-time constants are
                        /// allowed: a switch case label, an attribute argument, a default parameter
                        /// value or another const built with +. The ToString() call below cannot be
                        /// used in any of those places.
                        /// </summary>
                        public const string AsString = @"Instrument.Detectors.ABS_SSFE_LowAngle.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Same shape as A, returning
                    /// "Instrument.Detectors.ABS_SSFE_LowAngle.Segments.B". The segment letter is
                    /// upper case in the literal. A caller that builds a path from a lower-case
                    /// letter would not match it under an ordinal comparison such as ==.
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.ABS_SSFE_LowAngle.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// The literal is verbatim (@), so a backslash in it would stay a single
                    /// backslash rather than start an escape. This path holds only letters,
                    /// underscores and dots, so the @ leaves the value unchanged.
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.ABS_SSFE_LowAngle.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// This path differs from what reflection reports for the same class.
                    /// typeof(Segments.D).FullName is
                    /// "CydaNex.Instrument+Detectors+ABS_SSFE_LowAngle+Segments+D", with the
                    /// namespace and plus signs, so the two forms cannot be compared directly.
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// Splitting this path on '.' gives five parts: Instrument, Detectors,
                        /// ABS_SSFE_LowAngle, Segments and D. Underscores inside a detector name
                        /// are not separators, so ABS_SSFE_LowAngle stays one part.
                        /// </summary>
                        public const string AsString = @"Instrument.Detectors.ABS_SSFE_LowAngle.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Detector node with three child groups, Gain, Offset and Segments, and Segments holds
            /// A to D. Its AsString is the prefix of all seven nested paths. For example, Gain's
            /// path is this path plus ".Gain", and Segments.D's path is this path plus
            /// ".Segments.D".
            /// </summary>
            public static class CBS_SSFE_AnularAB
            {
                /// <summary>
                /// Written in full rather than built from a parent constant, so renaming this class
                /// means editing this literal and the seven below it. The compiler does not compare
                /// the text with the class name, and a mismatch would build and run without any
                /// error.
                /// </summary>
                public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB";

                /// <summary>
                /// Returns the same literal as AsString, but through a method call. The value lives
                /// in this assembly's method body instead of being copied into the caller. A caller
                /// using ToString() therefore sees a changed path once only this assembly is
                /// rebuilt, unlike a caller reading AsString.
                /// </summary>
                public static new string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// Leaf under CBS_SSFE_AnularAB.
                /// Instrument.Detectors.CBS_SSFE_AnularAB.Gain.ToString() yields
                /// "Instrument.Detectors.CBS_SSFE_AnularAB.Gain".
                /// </summary>
                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Gain";

                    /// <summary>
                    /// The unqualified AsString here binds to Gain's own constant declared just
                    /// above, which hides the parent's AsString of the same name. If that
                    /// declaration were deleted, this method would still compile and would return
                    /// the parent path "Instrument.Detectors.CBS_SSFE_AnularAB" instead.
                    /// </summary>
                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset sits beside Gain as a sibling, not under it. Its path is the detector
                /// path plus ".Offset", with no ".Gain" in between.
                /// </summary>
                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Container for the four segment leaves. Apart from its own path it adds nothing,
                /// and its AsString is a strict prefix of each leaf path below it.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// The chain from Instrument down to this leaf is five class names deep:
                    /// Instrument, Detectors, CBS_SSFE_AnularAB, Segments and A. The path joins all
                    /// five.
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        /// <summary>
                        /// The text after the last dot is the class's own name. For this path,
                        /// path.Substring(path.LastIndexOf('.') + 1) gives "B".
                        /// </summary>
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        /// <summary>
                        /// Two reads of this constant give the same literal, and == on strings
                        /// compares content. A path rebuilt at run time from the same characters
                        /// therefore still compares equal to this one.
                        /// </summary>
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        /// <summary>
                        /// D is the last of the four segment letters under this detector. Code that
                        /// walks segments by letter finds four here, but only two under each
                        /// DualBSD_ and GAD_ detector.
                        /// </summary>
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularAB.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Same layout as CBS_SSFE_AnularAB: Gain, Offset and Segments A to D. Each path here
            /// differs from its AnularAB counterpart only in the detector name, for example
            /// "…AnularCD.Segments.A" against "…AnularAB.Segments.A".
            /// </summary>
            public static class CBS_SSFE_AnularCD
            {
                /// <summary>
                /// A prefix test cannot confuse the two Anular detectors. Neither
                /// "Instrument.Detectors.CBS_SSFE_AnularAB" nor
                /// "Instrument.Detectors.CBS_SSFE_AnularCD" is a prefix of the other, because they
                /// part at the next-to-last letter of the detector name.
                /// </summary>
                public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD";

                /// <summary>
                /// Reading AsString compiles to the literal itself and runs no code in this class.
                /// Calling ToString() is a real call into the class, which returns that same
                /// literal.
                /// </summary>
                public static new string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// A static class cannot be created, stored in a variable or used as a generic type
                /// argument. Only its path string, taken from AsString or ToString(), can be passed
                /// around.
                /// </summary>
                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    /// <summary>
                    /// Each segment leaf under this detector begins with this path followed by a
                    /// dot. A StartsWith test on "Instrument.Detectors.CBS_SSFE_AnularCD.Segments."
                    /// therefore matches A to D but not Segments itself.
                    /// </summary>
                    public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.CBS_SSFE_AnularCD.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Detector node whose Segments group holds only A and B, unlike the CBS_ nodes above
            /// with A to D. The detector is itself named SegmentA, so its path holds "SegmentA" and
            /// then, under Segments, a separate one-letter A:
            /// "Instrument.Detectors.DualBSD_SSFE_SegmentA.Segments.A".
            /// </summary>
            public static class DualBSD_SSFE_SegmentA
            {
                public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentA";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    /// <summary>
                    /// Splitting this path on '.' gives four parts, ending in DualBSD_SSFE_SegmentA
                    /// and Gain. Segment leaves give five parts, so the count of parts shows
                    /// whether a path names a leaf segment.
                    /// </summary>
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentA.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentA.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// In "Instrument.Detectors.DualBSD_SSFE_SegmentA.Segments.B" the detector is named
                /// SegmentA and the segment is B. The letter after "Segments." and the letter in
                /// the detector name are independent of each other.
                /// </summary>
                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentA.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentA.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentA.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Counterpart of DualBSD_SSFE_SegmentA under the name SegmentB, with the same Gain,
            /// Offset and two-segment layout. The two detector paths match up to the last letter of
            /// the detector name.
            /// </summary>
            public static class DualBSD_SSFE_SegmentB
            {
                /// <summary>
                /// A prefix test does not mix the two DualBSD segment detectors up.
                /// "Instrument.Detectors.DualBSD_SSFE_SegmentA" and
                /// "Instrument.Detectors.DualBSD_SSFE_SegmentB" have the same length and differ in
                /// their last character, so neither starts the other.
                /// </summary>
                public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentB";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentB.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentB.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentB.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentB.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_SegmentB.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Another two-segment DualBSD_ detector with Gain, Offset and Segments A and B. Its
            /// leaf paths end in ".Topography.Segments.A" and ".Topography.Segments.B".
            /// </summary>
            public static class DualBSD_SSFE_Topography
            {
                public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_Topography";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_Topography.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_Topography.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_Topography.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_Topography.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_Topography.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Last of the DualBSD_ detectors, with the same two-segment layout as Topography.
            /// "Instrument.Detectors.DualBSD_SSFE_ZContrast.Gain" is its Gain path.
            /// </summary>
            public static class DualBSD_SSFE_ZContrast
            {
                public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_ZContrast";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_ZContrast.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    /// <summary>
                    /// Ends in ".Offset" like its siblings in the other detectors. Only the
                    /// detector part of the path tells these Offset nodes apart.
                    /// </summary>
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_ZContrast.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_ZContrast.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_ZContrast.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.DualBSD_SSFE_ZContrast.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// GAD_ counterpart of DualBSD_SSFE_SegmentA, with the same members and two segments.
            /// Its paths differ from the DualBSD_ ones only in the "GAD" or "DualBSD" start of the
            /// detector name, for example "Instrument.Detectors.GAD_SSFE_SegmentA.Segments.B".
            /// </summary>
            public static class GAD_SSFE_SegmentA
            {
                public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentA";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentA.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentA.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentA.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentA.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentA.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Two-segment GAD_ detector named SegmentB. Its Segments.A path,
            /// "Instrument.Detectors.GAD_SSFE_SegmentB.Segments.A", again pairs a detector letter
            /// with a different segment letter.
            /// </summary>
            public static class GAD_SSFE_SegmentB
            {
                public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentB";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentB.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentB.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentB.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentB.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_SegmentB.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// GAD_ version of the Topography node. Its paths match "…DualBSD_SSFE_Topography…"
            /// apart from the detector prefix, for example
            /// "Instrument.Detectors.GAD_SSFE_Topography.Offset".
            /// </summary>
            public static class GAD_SSFE_Topography
            {
                public const string AsString = @"Instrument.Detectors.GAD_SSFE_Topography";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_Topography.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_Topography.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_Topography.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_Topography.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_Topography.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// GAD_ version of the ZContrast node, holding Gain, Offset and Segments A and B.
            /// </summary>
            public static class GAD_SSFE_ZContrast
            {
                public const string AsString = @"Instrument.Detectors.GAD_SSFE_ZContrast";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    /// <summary>
                    /// nameof(GAD_SSFE_ZContrast.Gain) gives only "Gain", which many nodes in this
                    /// tree share. This constant carries the full chain, so it tells the Gain nodes
                    /// of different detectors apart.
                    /// </summary>
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_ZContrast.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_ZContrast.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.GAD_SSFE_ZContrast.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_ZContrast.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.GAD_SSFE_ZContrast.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Detector node with four segments A to D, like the CBS_ nodes. Every LM_GAD_CBS_SSFE_
            /// node from here through HighAngle has this layout and differs only in the suffix
            /// after LM_GAD_CBS_SSFE_.
            /// </summary>
            public static class LM_GAD_CBS_SSFE_All
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_All.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// "Instrument.Detectors.LM_GAD_CBS_SSFE_Custom" is a character prefix of
            /// "Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2". So
            /// "…Custom2.Gain".StartsWith("…Custom") is true, and a prefix test meant for this
            /// detector has to include the trailing dot, as in "…Custom.".
            /// </summary>
            public static class LM_GAD_CBS_SSFE_Custom
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// This detector name contains a digit, so its paths are the only ones in this series
            /// that do not end the detector part with a letter:
            /// "Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Segments.D".
            /// </summary>
            public static class LM_GAD_CBS_SSFE_Custom2
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_Custom2.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Separate from ABS_SSFE_LowAngle at the top of the tree. The two LowAngle paths
            /// differ in their detector name, "LM_GAD_CBS_SSFE_LowAngle" against
            /// "ABS_SSFE_LowAngle", so ToString() on one never returns the other's path.
            /// </summary>
            public static class LM_GAD_CBS_SSFE_LowAngle
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_LowAngle.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Its name differs from LM_GAD_ABS_SSFE_AnularB further down by one letter, C against
            /// A in "CBS" and "ABS". The paths "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Gain"
            /// and "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Gain" are different strings.
            /// </summary>
            public static class LM_GAD_CBS_SSFE_AnularB
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularB.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Four-segment node for AnularC in the LM_GAD_CBS_SSFE_ series. Its Segments.C path is
            /// "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Segments.C", where the same letter
            /// appears in both the detector and the segment name.
            /// </summary>
            public static class LM_GAD_CBS_SSFE_AnularC
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_AnularC.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Last node of the LM_GAD_CBS_SSFE_ series, with Gain, Offset and Segments A to D.
            /// </summary>
            public static class LM_GAD_CBS_SSFE_HighAngle
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_CBS_SSFE_HighAngle.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// First of the LM_GAD_ABS_SSFE_ nodes, which repeat the LM_GAD_CBS_SSFE_ layout with
            /// ABS in place of CBS. For example,
            /// "Instrument.Detectors.LM_GAD_ABS_SSFE_All.Segments.C" stands against
            /// "Instrument.Detectors.LM_GAD_CBS_SSFE_All.Segments.C".
            /// </summary>
            public static class LM_GAD_ABS_SSFE_All
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_All.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// Its detector path is a prefix of the Custom2 path below, just as in the CBS series.
            /// An exact comparison tells "…LM_GAD_ABS_SSFE_Custom.Gain" apart from
            /// "…LM_GAD_ABS_SSFE_Custom2.Gain", but StartsWith without the trailing dot does not.
            /// </summary>
            public static class LM_GAD_ABS_SSFE_Custom
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// ABS_ counterpart of LM_GAD_CBS_SSFE_Custom2, with four segments A to D.
            /// </summary>
            public static class LM_GAD_ABS_SSFE_Custom2
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_Custom2.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// AnularA appears in this file only in the LM_GAD_ABS_SSFE_ series. Its four segment
            /// paths run from "…AnularA.Segments.A" to "…AnularA.Segments.D".
            /// </summary>
            public static class LM_GAD_ABS_SSFE_AnularA
            {
                public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Segments
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class D
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularA.Segments.D";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            public static partial class LM_GAD_ABS_SSFE_AnularB
            {
                /// <summary>
                /// LM_GAD_ABS_SSFE_AnularB and its Segments class are declared partial. The members
                /// shown follow the same path rules as the other nodes, and their literals carry
                /// ABS where those of LM_GAD_CBS_SSFE_AnularB carry CBS.
                /// </summary>
                public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB";

                public static new string ToString()
                {
                    return AsString;
                }

                public static class Gain
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Gain";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Offset";

                    public static new string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Segments
                {
                    /// <summary>
                    /// This Segments declares the leaves A, B and C. Each leaf's path is this path
                    /// plus a dot and its letter.
                    /// </summary>
                    public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Segments";

                    public static new string ToString()
                    {
                        return AsString;
                    }

                    public static class A
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Segments.A";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class B
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Segments.B";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Leaf C of this detector. Its ToString() returns
                    /// "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Segments.C", the deepest path
                    /// in this file under the ABS_ series.
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = @"Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Segments.C";

                        public static new string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }
        }
    }
}
