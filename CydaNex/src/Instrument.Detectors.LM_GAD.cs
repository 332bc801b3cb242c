/*
 * Gives each detector class nested under Instrument.Detectors a fixed text key that spells out its
 * own nesting path, starting at "Instrument" and joining each class name with a dot. Every nested
 * static class holds its key as a const AsString and returns that same constant from a static
 * ToString, so both routes yield identical text. A caller picks a key by walking the nesting in
 * code, and a misspelt class name then fails to compile instead of producing wrong text. Nothing
 * here holds mutable state, so no call order or setup is needed. The keys leave out the CydaNex
 * namespace, so they differ from the runtime type names.
 */
namespace CydaNex
{
    /// <summary>
    /// Instrument
    /// </summary>
    public static partial class Instrument
    {

        /// <summary>
        /// Detectors
        /// </summary>
        public static partial class Detectors
        {

            /// <summary>
            /// LM_GAD_ABS_SSFE_AnularB
            /// </summary>
            public static partial class LM_GAD_ABS_SSFE_AnularB
            {
                /// <summary>
                /// Segments
                /// </summary>
                public static partial class Segments
                {
                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// Splitting this key on '.' gives five parts: Instrument, Detectors,
                        /// LM_GAD_ABS_SSFE_AnularB, Segments and D. The class names use underscores
                        /// and contain no dots, so each part maps back to exactly one nesting
                        /// level. The literal is written out in full rather than built from the
                        /// enclosing classes, so renaming an enclosing class leaves this text
                        /// unchanged until it is edited by hand.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularB.Segments.D";
                        /// <summary>
                        /// The class is static, so this is a static method called on the type, as
                        /// LM_GAD_ABS_SSFE_AnularB.Segments.D.ToString(). It does not override
                        /// object.ToString. It returns AsString unchanged, so the method and the
                        /// constant can never disagree.
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS_SSFE_AnularC
            /// </summary>
            public static class LM_GAD_ABS_SSFE_AnularC
            {
                /// <summary>
                /// This is the detector-level key for LM_GAD_ABS_SSFE_AnularC. Every key below it
                /// is this text plus a dot and the child class name, so this AsString + ".Gain"
                /// equals Gain.AsString character for character. Because AsString is a const, the
                /// compiler copies the literal into every assembly that reads it, and callers in
                /// other assemblies see a changed value only after they are rebuilt.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC";
                /// <summary>
                /// Returns the same constant. A method call cannot appear in a switch case label or
                /// an attribute argument, so code that needs the key in those places must use
                /// AsString directly.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// Gain is one of three direct children of the detector class, alongside Offset
                    /// and Segments. Its key has four parts and ends in "Gain". An exact comparison
                    /// with == or string.Equals matches only this full literal. Matching on the
                    /// last part alone would also hit the Gain key of every other detector in this
                    /// file.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    /// <summary>
                    /// This key differs from the Gain key above only in its last part. A switch
                    /// over these AsString values can list both constants as separate case labels
                    /// because the literals differ. Two equal case labels would be a compile error,
                    /// so such a switch also keeps two classes from ever sharing one key.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// The Segments class has its own four-part key, in addition to nesting A to D.
                    /// A test such as key.StartsWith(Segments.AsString + ".") picks out the keys of
                    /// A, B, C and D. It does not match the Segments key itself, because that key
                    /// has no trailing dot.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// Cutting this key at its last '.' splits it into two pieces: the text
                        /// before the dot is exactly Segments.AsString, and the text after it is
                        /// "A". A parent key can therefore be recovered from any child key without
                        /// looking at the nesting.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        /// <summary>
                        /// String equality and the default string comparer in a dictionary are
                        /// ordinal and case-sensitive. Text such as "…segments.b" in lower case
                        /// would not match this key.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        /// <summary>
                        /// This constant works as a Dictionary&lt;string, T&gt; key and hashes the
                        /// same wherever it is read. Text that another source assembles only has to
                        /// equal the literal character for character to find the same entry.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// This D key and the D key under LM_GAD_ABS_SSFE_AnularB share the tail
                        /// "Segments.D" and differ only in the detector part. The same class name D
                        /// inside two Segments classes still yields two distinct keys. Code that
                        /// brings both into scope must qualify D to pick the intended one.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS_SSFE_HighAngle
            /// </summary>
            public static class LM_GAD_ABS_SSFE_HighAngle
            {
                /// <summary>
                /// Every key in this file starts with the 21 characters "Instrument.Detectors.".
                /// For a detector-level key, Substring(21) returns the bare class name. For
                /// example, "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle".Substring(21) yields
                /// "LM_GAD_ABS_SSFE_HighAngle".
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle";
                /// <summary>
                /// This method reads only a compile-time constant and touches no fields that
                /// change. Concurrent callers need no locking and always get the same text back.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// The Gain key of HighAngle and the Gain key of LowAngle further down differ
                    /// only in the detector part. Code that gets a key from outside and needs to
                    /// know which detector it belongs to must read the third dot-separated part,
                    /// not the last one.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    /// <summary>
                    /// Splitting this key on '.' yields four parts, with "Offset" last. A consumer
                    /// that counts parts can tell this key apart from the five-part segment keys
                    /// below Segments.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// This key is exactly 9 characters longer than the detector key above it,
                    /// because ".Segments" is appended. A segment key below it adds 2 more
                    /// characters, one dot and one letter.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// This constant compares equal to HighAngle.Segments.AsString + ".A". It
                        /// holds only because the hand-written literals follow the nesting exactly.
                        /// If a class is renamed, both literals must be updated together.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// The letter after the last dot is the only thing that separates this key
                        /// from the A, B and C keys of the same detector. A parser that takes the
                        /// last part therefore gets one of "A", "B", "C" or "D" for any key under a
                        /// Segments class in this detector.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_HighAngle.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS_SSFE_LowAngle
            /// </summary>
            public static class LM_GAD_ABS_SSFE_LowAngle
            {
                /// <summary>
                /// Static classes cannot be instantiated, used as variable types or passed as
                /// generic type arguments. Code that needs to carry "this detector" around as a
                /// value has to carry this AsString text instead of the class.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// This key follows the same four-part pattern as the other Gain keys. Because
                    /// a const string is a compile-time constant, the compiler can resolve a
                    /// comparison against it without running any code in this class.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// Taking this key's text after Substring(21) gives
                    /// "LM_GAD_ABS_SSFE_LowAngle.Segments". Splitting that remainder on '.' gives
                    /// the detector name first and "Segments" second.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// LowAngle.Segments.D and HighAngle.Segments.D have keys of equal length
                        /// and differ only in the characters "Low" and "High" inside the detector
                        /// part. An exact comparison tells them apart even though both end in
                        /// "Segments.D".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS_SSFE_LowAngle.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS_SSFE_AnularAB
            /// </summary>
            public static class LM_GAD_CBS_SSFE_AnularAB
            {
                /// <summary>
                /// This detector's name ends in "AB", yet its Segments class nests all four of A,
                /// B, C and D, each with its own key. Which segment classes exist depends on the
                /// nesting written here, not on the detector name.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// The literal repeats the full detector name, "LM_GAD_CBS_SSFE_AnularAB". Code
                    /// that wants this Gain key must reach it through
                    /// LM_GAD_CBS_SSFE_AnularAB.Gain, because the other detectors' Gain classes
                    /// give different text.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// Four keys start with this text plus a dot, one for each of A to D. The
                    /// detector-level key, Gain and Offset do not start with it, so a prefix test
                    /// on it selects exactly the segment keys of this detector.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// typeof(Segments.A).FullName would give "CydaNex.Instrument+Detectors+…"
                        /// with '+' between nested types. This constant instead starts at
                        /// "Instrument" and uses '.'. The two strings are not interchangeable, and
                        /// reflection names cannot be compared with it directly.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularAB.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS_SSFE_AnularCD
            /// </summary>
            public static class LM_GAD_CBS_SSFE_AnularCD
            {
                /// <summary>
                /// "Instrument.Detectors.LM_GAD_ABS_SSFE_AnularC" is not a prefix of this key. The
                /// two part ways at "ABS" against "CBS", so the similar names AnularC and AnularCD
                /// cause no prefix overlap between these two detectors.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// This key has 54 characters: the 21-character root, the 24-character name
                    /// LM_GAD_CBS_SSFE_AnularCD and the 9-character ".Segments". Each segment key
                    /// under it has 56.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// This is the last segment key of LM_GAD_CBS_SSFE_AnularCD. Cutting at the
                        /// last '.' returns the 54-character Segments key and the letter "D".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS_SSFE_AnularCD.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS2_SSFE_All
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_All
            {
                /// <summary>
                /// This detector-level key is 41 characters long: 21 for the root plus 20 for
                /// "LM_GAD_CBS2_SSFE_All". Its Gain key is 46, Offset 48, Segments 50, and each
                /// segment key 52.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// Segments.A under this detector is 52 characters. LastIndexOf('.') on it
                    /// returns 50, Substring(0, 50) gives this Segments key, and Substring(51)
                    /// gives "A".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// The key ends in ".A", while the detector key ends in "_All". The "All"
                        /// in the detector name is part of one dot-free name and is never split
                        /// into its own part.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_All.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS2_SSFE_Custom
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_Custom
            {
                /// <summary>
                /// The detector key "…LM_GAD_CBS2_SSFE_Custom" is also a prefix of every key of
                /// LM_GAD_CBS2_SSFE_Custom2. StartsWith without a trailing dot therefore also
                /// matches the Custom2 keys. With the dot, "…Custom." differs from "…Custom2" at
                /// index 44, '.' against '2', and the test excludes them.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// The Gain key here, "…CBS2_SSFE_Custom.Gain", is not a prefix of the Custom2
                    /// Gain key. An exact equality test never confuses the two, even though the
                    /// detector names overlap.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// This key is 44 + 9 + 2 = 55 characters. The Custom2 Segments.A key, one
                        /// character longer at 56, differs from it only by the "2" before
                        /// ".Segments".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS2_SSFE_Custom2
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_Custom2
            {
                /// <summary>
                /// This key is 45 characters: the Custom key with "2" appended. Code that
                /// recognises detectors by prefix must check this longer name first or include a
                /// trailing dot. Otherwise its keys can be counted under LM_GAD_CBS2_SSFE_Custom.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    /// <summary>
                    /// The constant begins with the full Custom2 detector key plus ".Segments". A
                    /// test against the Custom Segments key, "…Custom.Segments", does not match it,
                    /// because the characters differ right after "Custom".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// This is the last segment key under LM_GAD_CBS2_SSFE_Custom2. Its text
                        /// after Substring(21) is "LM_GAD_CBS2_SSFE_Custom2.Segments.D", which
                        /// splits into three parts.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_Custom2.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS2_SSFE_LowAngle
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_LowAngle
            {
                /// <summary>
                /// This key and the LM_GAD_ABS_SSFE_LowAngle key differ in the detector part, CBS2
                /// against ABS. Neither is a prefix of the other, so prefix tests on one do not
                /// pull in the other's keys.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        /// <summary>
                        /// Segments.A under CBS2 LowAngle ends with the same "Segments.A" as every
                        /// other detector's A key. Only the part at index 2 after splitting on '.'
                        /// names the detector.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_LowAngle.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS2_SSFE_AnularB
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_AnularB
            {
                /// <summary>
                /// Three detector classes in this file end in "SSFE_AnularB", under ABS, CBS2 and
                /// ABS2. Their keys share that suffix, so EndsWith("AnularB") cannot tell them
                /// apart. The full literal can.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// This key and the ABS AnularB Segments.D key near the top of the file
                        /// have the same tail. They differ at "CBS2" against "ABS", so each
                        /// resolves to its own entry in any dictionary keyed by these constants.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularB.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_CBS2_SSFE_AnularC
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_AnularC
            {
                /// <summary>
                /// AnularC appears under ABS, CBS2 and ABS2. This key is the CBS2 one and is one
                /// character longer than the ABS one because of the "2".
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// The three AnularC Segments.D keys in this file end in the same 11
                        /// characters, "Segments.D". Code that receives one must compare the full
                        /// string to know which detector class it came from.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_AnularC.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }
            /// <summary>
            /// LM_GAD_CBS2_SSFE_HighAngle
            /// </summary>
            public static class LM_GAD_CBS2_SSFE_HighAngle
            {
                /// <summary>
                /// This HighAngle key matches the ABS2 HighAngle key character for character except
                /// for the first letter of the detector part, 'C' against 'A'. Both are 47
                /// characters long.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// The literal is fixed at compile time. Reading it never runs a static
                        /// constructor or any other code in these classes.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_CBS2_SSFE_HighAngle.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_All
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_All
            {
                /// <summary>
                /// This key and the CBS2 All key are both 41 characters long and differ only at
                /// index 28, where this one has 'A' and the other 'C'. A comparison that ignores
                /// that character would merge the two detectors.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// As with every Segments.D key here, the letter is the last character.
                        /// key[key.Length - 1] gives 'D' for this 52-character string.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_All.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_Custom
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_Custom
            {
                /// <summary>
                /// The overlap between Custom and Custom2 also occurs under ABS2.
                /// "…LM_GAD_ABS2_SSFE_Custom" is a prefix of every ABS2 Custom2 key, so a
                /// descendant test needs the trailing dot here too.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_Custom2
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_Custom2
            {
                /// <summary>
                /// This 45-character key has the ABS2 Custom key as its first 44 characters. A
                /// lookup that trims a key to the length of a shorter name before comparing would
                /// wrongly match it against Custom.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_Custom2.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_AnularA
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_AnularA
            {
                /// <summary>
                /// AnularA appears only under ABS2 in this file. The detector part
                /// "LM_GAD_ABS2_SSFE_AnularA" therefore picks out this one class, yet it still
                /// nests Gain, Offset and all four segments.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// Taking the text after Substring(21) and splitting on '.' gives
                        /// "LM_GAD_ABS2_SSFE_AnularA", "Segments" and "D", three parts for any
                        /// segment key.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularA.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_AnularB
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_AnularB
            {
                /// <summary>
                /// This is the ABS2 AnularB key. Its detector part differs from the ABS one only by
                /// the "2", so the two keys are 44 and 43 characters long.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularB.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_AnularC
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_AnularC
            {
                /// <summary>
                /// For the ABS2 AnularC detector, AsString + ".Offset" equals Offset.AsString
                /// below. This equality holds for each detector class here that nests an Offset.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_AnularC.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }
            /// <summary>
            /// LM_GAD_ABS2_SSFE_HighAngle
            /// </summary>
            public static class LM_GAD_ABS2_SSFE_HighAngle
            {
                /// <summary>
                /// Keys under this detector all begin with these 47 characters. A prefix test with
                /// a trailing dot, on 48 characters, selects its Gain, Offset, Segments and segment
                /// keys and nothing from CBS2 HighAngle.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static class Segments
                {
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }


                    /// <summary>
                    /// A
                    /// </summary>
                    public static class A
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Segments.A";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// B
                    /// </summary>
                    public static class B
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Segments.B";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// C
                    /// </summary>
                    public static class C
                    {
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Segments.C";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// D
                    /// </summary>
                    public static class D
                    {
                        /// <summary>
                        /// For this key, ToString and AsString return equal text. Reading the
                        /// constant avoids a method call and also works in constant expressions.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_HighAngle.Segments.D";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }
            }

            /// <summary>
            /// LM_GAD_ABS2_SSFE_LowAngle
            /// </summary>
            public static partial class LM_GAD_ABS2_SSFE_LowAngle
            {
                /// <summary>
                /// This detector class and its Segments class are declared partial. The compiler
                /// merges them with any other partial declaration of the same nested name into one
                /// class with a single member list. A second AsString or ToString in any such
                /// declaration would be a duplicate-member error.
                /// </summary>
                public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle";
                public static string ToString()
                {
                    return AsString;
                }


                /// <summary>
                /// Gain
                /// </summary>
                public static class Gain
                {
                    /// <summary>
                    /// This key is 46 characters: 21 for the root, 20 for
                    /// "LM_GAD_ABS2_SSFE_LowAngle" and 5 for ".Gain". Its Offset sibling is 48.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Offset
                /// </summary>
                public static class Offset
                {
                    /// <summary>
                    /// This Offset key ends the same way as the CBS2 LowAngle Offset key. The two
                    /// differ only at index 28, 'A' against 'C', so an ordinal comparison separates
                    /// them.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Segments
                /// </summary>
                public static partial class Segments
                {
                    /// <summary>
                    /// This Segments key is declared in a partial class. Any class nested in
                    /// Segments, in whichever partial declaration it appears, still needs its own
                    /// hand-written literal that begins with this text plus a dot.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Segments";
                    /// <summary>
                    /// This is the last ToString in this declaration. Like the others, it takes no
                    /// arguments, returns the class's AsString and cannot return null, since the
                    /// constant is a non-empty literal.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

        }
    }
}
