/*
 * Gives the program a tree of nested static classes whose only job is to hand out fixed string
 * keys. Every non-partial class in the tree declares a const string AsString holding its dotted
 * path, plus a parameterless static ToString() that returns that same constant. A caller picks a
 * key by writing the class path, for example
 * Instrument.Detectors.Presets.Electron.Mode3.CBS.ZContrast.Gain.AsString. Nothing is computed,
 * stored or changed at run time, so there is no shared state and no call order to respect. Leaf
 * names such as Gain and Offset repeat across branches and stay distinct only through their full
 * paths.
 */
namespace CydaNex {
    public static partial class Instrument {
        public static partial class Detectors {
            public static partial class Presets {
                public static partial class Electron {
                    public static partial class Mode1 {
                        public static partial class ICE {
                            public static partial class SE {
                                public static partial class SPI {
                                    public static partial class Grid {
                                        /// <summary>
                                        /// Grid is partial and declares no AsString in this
                                        /// declaration, so C# binds the name by ordinary lookup. It
                                        /// looks first at Grid's own members across all its partial
                                        /// declarations, then at the enclosing SPI, SE, ICE, Mode1
                                        /// and so on outward, until it finds a member named
                                        /// AsString. The string returned therefore depends on which
                                        /// class in that chain declares one. An AsString added to
                                        /// Grid would take precedence over any enclosing one
                                        /// without any change to this line.
                                        /// </summary>
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// Converter sits beside Grid under ICE.SE.SPI but is a plain,
                                    /// non-partial class with its own constant. Because AsString is
                                    /// const, the compiler copies the literal into every assembly
                                    /// that reads it. If the text here changes, other assemblies
                                    /// keep the old value until they are rebuilt, so an edit to any
                                    /// key needs a rebuild of every consumer, not just this
                                    /// project.
                                    /// </summary>
                                    public static class Converter {
                                        /// <summary>
                                        /// Splitting this value on '.' gives nine segments:
                                        /// Instrument, Detectors, Presets, Electron, Mode1, ICE,
                                        /// SE, SPI and Converter. That is one segment per class
                                        /// level from Instrument down. The same match between
                                        /// segment count and nesting depth below the namespace
                                        /// holds for every constant declared in this tree, which
                                        /// makes counting dots a quick way to check a new key's
                                        /// depth.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI.Converter";
                                        /// <summary>
                                        /// This parameterless static ToString() hides the inherited
                                        /// object.ToString() rather than overriding it. A static
                                        /// class cannot be instantiated, so no virtual call ever
                                        /// reaches this method; it runs only when written as
                                        /// Converter.ToString(). typeof(Converter).ToString() is a
                                        /// different call on the Type object. It yields the runtime
                                        /// name
                                        /// CydaNex.Instrument+Detectors+Presets+Electron+Mode1+ICE+SE+SPI+Converter,
                                        /// with the namespace and '+' separators, not this key.
                                        /// </summary>
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// Scintillator's key and Converter's key share the prefix
                                    /// ending in "SE.SPI." and differ only in the last segment.
                                    /// Dropping everything from the last '.' onward gives the same
                                    /// parent path,
                                    /// "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI",
                                    /// for both. That parent string is also what Grid's lookup
                                    /// would return if it fell back to an SPI-level AsString.
                                    /// </summary>
                                    public static class Scintillator {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI.Scintillator";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }

                            public static class BSE {
                                /// <summary>
                                /// Each AsString is "Instrument" followed by every enclosing class
                                /// name down to this one, joined by dots; the namespace
                                /// CydaNex is not part of it. For example, Electron → Mode1
                                /// → ICE → BSE gives
                                /// "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE". A class
                                /// added, moved or renamed in this tree needs its string changed to
                                /// match, or the key and the code path drift apart.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE";
                                /// <summary>
                                /// BSE.ToString() returns the same text as BSE.AsString, but only
                                /// the constant is usable where C# demands a compile-time value.
                                /// Switch case labels, attribute arguments, optional parameter
                                /// defaults and other const initializers accept BSE.AsString and
                                /// reject BSE.ToString(), because a method call is never a constant
                                /// expression.
                                /// </summary>
                                public static string ToString() {
                                    return AsString;
                                }

                                /// <summary>
                                /// Under BSE, SEQ and the later SPI class carry the same five
                                /// leaves: Gain, Offset, Grid, Converter and Scintillator. Inside
                                /// SEQ, an unqualified Gain binds to SEQ.Gain because C# searches
                                /// the innermost enclosing class first. From outside, the qualifier
                                /// written (BSE.SEQ.Gain or BSE.SPI.Gain) is the only thing that
                                /// selects which key is read.
                                /// </summary>
                                public static class SEQ {
                                    /// <summary>
                                    /// Concatenating constants is itself a constant. AsString +
                                    /// ".Gain" written inside SEQ therefore evaluates at compile
                                    /// time to exactly Gain.AsString,
                                    /// "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ.Gain".
                                    /// That parent-plus-child identity holds for each pair of
                                    /// enclosing and nested classes with constants in this tree,
                                    /// and a compile-time comparison of the two is a cheap check
                                    /// after a rename.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    /// <summary>
                                    /// string equality compares character by character.
                                    /// BSE.SEQ.Gain and BSE.SPI.Gain are the same length and differ
                                    /// only inside the segment before Gain, so a dictionary keyed
                                    /// on one never finds an entry stored under the other.
                                    /// </summary>
                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// C# string comparison and switch on strings are ordinal and
                                    /// case-sensitive by default. A hand-typed "…SEQ.offset" with a
                                    /// lower-case o matches none of these keys. Reading
                                    /// Offset.AsString instead of repeating the literal keeps the
                                    /// spelling in one place.
                                    /// </summary>
                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// Unlike ICE.SE.SPI.Grid, this Grid under BSE.SEQ is
                                    /// non-partial and declares its own AsString. Its ToString()
                                    /// therefore returns this class's constant directly and never
                                    /// reaches an enclosing class's value.
                                    /// </summary>
                                    public static class Grid {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ.Grid";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// Converter appears under SE.SPI, BSE.SEQ, BSE.SPI, Custom.SEQ
                                    /// and Custom.SPI within ICE. The compiler treats these as five
                                    /// unrelated types, and only the qualifier written at the use
                                    /// site decides which key a caller gets.
                                    /// </summary>
                                    public static class Converter {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ.Converter";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// Scintillator is the last leaf of BSE.SEQ. Its literal ends
                                    /// in ".SEQ.Scintillator", and only that pairing separates it
                                    /// from the otherwise identical key under BSE.SPI.
                                    /// </summary>
                                    public static class Scintillator {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SEQ.Scintillator";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }

                                /// <summary>
                                /// BSE.SPI repeats the layout of BSE.SEQ. "…ICE.BSE.SEQ" and
                                /// "…ICE.BSE.SPI" are both 55 characters (43 for the Mode1 prefix,
                                /// then ".ICE", ".BSE" and ".SEQ" or ".SPI"). They differ only in
                                /// the final three-letter segment, so neither a length check nor a
                                /// prefix test up to "BSE." can tell them apart.
                                /// </summary>
                                public static class SPI {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SPI";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SPI.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SPI.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// Grid under BSE.SPI is non-partial with its own constant,
                                    /// like the BSE.SEQ Grid. Its key ends ".BSE.SPI.Grid", nine
                                    /// segments deep.
                                    /// </summary>
                                    public static class Grid {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SPI.Grid";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Converter {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SPI.Converter";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// The key for this class ends in ".BSE.SPI.Scintillator".
                                    /// Splitting it on '.' gives nine segments, the same depth as
                                    /// every other ICE leaf in the BSE and Custom branches.
                                    /// </summary>
                                    public static class Scintillator {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.BSE.SPI.Scintillator";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }

                            /// <summary>
                            /// Custom has the same shape as BSE: SEQ and SPI, each holding Gain,
                            /// Offset, Grid, Converter and Scintillator. That makes 13 classes in
                            /// all (Custom, 2 groups and 10 leaves), each with its own literal.
                            /// Copying the BSE block to create a sibling renames nothing inside the
                            /// string literals. Each of the 13 copied strings needs its "BSE"
                            /// segment changed by hand, or the new classes return BSE keys.
                            /// </summary>
                            public static class Custom {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom";
                                public static string ToString() {
                                    return AsString;
                                }

                                /// <summary>
                                /// Custom.SEQ's key is
                                /// "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ".
                                /// Its five nested keys are this string plus ".Gain", ".Offset",
                                /// ".Grid", ".Converter" or ".Scintillator".
                                /// </summary>
                                public static class SEQ {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Grid {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ.Grid";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Converter {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ.Converter";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// "…ICE.Custom.SEQ.Scintillator" is 71 characters: 43 for the
                                    /// Mode1 prefix, then ".ICE" (4), ".Custom" (7), ".SEQ" (4) and
                                    /// ".Scintillator" (13). That length is worth knowing wherever
                                    /// these keys are stored in a fixed-width field.
                                    /// </summary>
                                    public static class Scintillator {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SEQ.Scintillator";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }

                                /// <summary>
                                /// Custom.SPI mirrors Custom.SEQ leaf for leaf. Its five keys
                                /// differ from theirs only in the SEQ/SPI segment.
                                /// </summary>
                                public static class SPI {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SPI";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SPI.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SPI.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Grid {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SPI.Grid";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Converter {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SPI.Converter";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Scintillator {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.Custom.SPI.Scintillator";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }
                        }

                        /// <summary>
                        /// PMT's SEQ and SPI each carry only Offset and Gain, declared in that
                        /// order, where the ICE groups declare Gain first. Declaration order plays
                        /// no part in the constants, so reordering nested classes changes no key.
                        /// </summary>
                        public static class PMT {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT";
                            public static string ToString() {
                                return AsString;
                            }

                            /// <summary>
                            /// PMT.SEQ's key has seven segments, Instrument through SEQ, and is 51
                            /// characters long. Its two leaves add one segment each, giving eight.
                            /// </summary>
                            public static class SEQ {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT.SEQ";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT.SEQ.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT.SEQ.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// PMT.SPI has the same two leaves as PMT.SEQ. Its keys differ from
                            /// theirs only in the SEQ/SPI segment, for example
                            /// "…Mode1.PMT.SPI.Offset" versus "…Mode1.PMT.SEQ.Offset".
                            /// </summary>
                            public static class SPI {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT.SPI";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT.SPI.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.PMT.SPI.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }
                        }

                        /// <summary>
                        /// SICD puts an extra level, SCINT, between itself and its SEQ and SPI
                        /// groups. A leaf such as "…Mode1.SICD.SCINT.SEQ.Gain" therefore splits
                        /// into nine segments (Instrument, Detectors, Presets, Electron, Mode1,
                        /// SICD, SCINT, SEQ, Gain), one more than PMT.SEQ.Gain's eight. Code that
                        /// assumes a fixed segment position for the group name would read SCINT
                        /// here instead of SEQ.
                        /// </summary>
                        public static class SICD {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD";
                            public static string ToString() {
                                return AsString;
                            }

                            /// <summary>
                            /// SCINT declares its own AsString, "…Mode1.SICD.SCINT". That string is
                            /// the shared prefix, before the next '.', of all six classes nested
                            /// beneath it.
                            /// </summary>
                            public static class SCINT {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class SEQ {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT.SEQ";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT.SEQ.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT.SEQ.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }

                                /// <summary>
                                /// SICD.SCINT.SPI holds Gain and Offset. Its keys end
                                /// ".SCINT.SPI.Gain" and ".SCINT.SPI.Offset".
                                /// </summary>
                                public static class SPI {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT.SPI";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT.SPI.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.SICD.SCINT.SPI.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }
                        }

                        /// <summary>
                        /// TLD has three branches, SE, BSE and Custom. Each branch holds SEQ and
                        /// SPI, and each of those holds Gain, Offset, SuctionTube and Mirror. That
                        /// gives 3 × (1 + 2 × 5) = 33 nested classes under TLD, each declaring its
                        /// own literal, so renaming TLD means editing all 34 strings including
                        /// TLD's own.
                        /// </summary>
                        public static class TLD {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD";
                            public static string ToString() {
                                return AsString;
                            }

                            /// <summary>
                            /// TLD.SE is a separate, non-partial class from ICE.SE. Inside TLD, an
                            /// unqualified SE binds to TLD.SE. At Mode1 level, the name SE alone
                            /// does not resolve, because neither class is a direct member there, so
                            /// callers must write ICE.SE or TLD.SE.
                            /// </summary>
                            public static class SE {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class SEQ {
                                    /// <summary>
                                    /// "…Mode1.TLD.SE.SEQ" is the shortest group key under TLD at
                                    /// 54 characters (43, plus ".TLD", ".SE" and ".SEQ"). The BSE
                                    /// and Custom groups are longer by one and four characters.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SEQ";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SEQ.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SEQ.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// SuctionTube's key is "…Mode1.TLD.SE.SEQ.SuctionTube". The
                                    /// same leaf name recurs in all six TLD groups and nowhere else
                                    /// in this tree, so a key containing ".SuctionTube" always has
                                    /// TLD among its segments.
                                    /// </summary>
                                    public static class SuctionTube {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SEQ.SuctionTube";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// A substring search for "Mirror" would match this key and
                                    /// also the Mode3.MirrorDetector keys. Matching the whole
                                    /// segment ".Mirror" at the end of the string, or comparing
                                    /// full keys, keeps the two apart.
                                    /// </summary>
                                    public static class Mirror {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SEQ.Mirror";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }

                                /// <summary>
                                /// TLD.SE.SPI repeats the four leaves of TLD.SE.SEQ. Its keys
                                /// differ from theirs only in the segment before the leaf name.
                                /// </summary>
                                public static class SPI {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SPI";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SPI.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SPI.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class SuctionTube {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SPI.SuctionTube";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Mirror {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.SE.SPI.Mirror";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }

                            /// <summary>
                            /// TLD.BSE and ICE.BSE share the class name BSE but not their keys.
                            /// "…Mode1.TLD.BSE" and "…Mode1.ICE.BSE" differ in the segment after
                            /// Mode1, and each group's children inherit that difference through
                            /// their own literals.
                            /// </summary>
                            public static class BSE {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class SEQ {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SEQ";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SEQ.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SEQ.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class SuctionTube {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SEQ.SuctionTube";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Mirror {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SEQ.Mirror";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }

                                /// <summary>
                                /// TLD.BSE.SPI's four keys end ".BSE.SPI.Gain", ".BSE.SPI.Offset",
                                /// ".BSE.SPI.SuctionTube" and ".BSE.SPI.Mirror". Each has nine
                                /// segments.
                                /// </summary>
                                public static class SPI {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SPI";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SPI.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SPI.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class SuctionTube {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SPI.SuctionTube";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Mirror {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.BSE.SPI.Mirror";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }

                            /// <summary>
                            /// TLD.Custom and ICE.Custom follow the same pattern as the two BSE
                            /// classes. They share a name and differ in keys only through the ICE
                            /// or TLD segment.
                            /// </summary>
                            public static class Custom {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class SEQ {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SEQ";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SEQ.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SEQ.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class SuctionTube {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SEQ.SuctionTube";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Mirror {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SEQ.Mirror";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }

                                public static class SPI {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SPI";
                                    public static string ToString() {
                                        return AsString;
                                    }

                                    public static class Gain {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SPI.Gain";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Offset {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SPI.Offset";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    /// <summary>
                                    /// "…Mode1.TLD.Custom.SPI.SuctionTube" is 70 characters: 43,
                                    /// plus ".TLD" (4), ".Custom" (7), ".SPI" (4) and
                                    /// ".SuctionTube" (12).
                                    /// </summary>
                                    public static class SuctionTube {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SPI.SuctionTube";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }

                                    public static class Mirror {
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.TLD.Custom.SPI.Mirror";
                                        public static string ToString() {
                                            return AsString;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    public static partial class Mode3 {
                        /// <summary>
                        /// Mode3 is partial but declares its own AsString here. The value is 43
                        /// characters, "Instrument.Detectors.Presets.Electron.Mode3". Every key
                        /// nested under Mode3 starts with those 43 characters followed by '.', so
                        /// testing against Mode3.AsString + "." selects exactly the Mode3 keys in
                        /// this tree and none of the Mode1 ones.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3";
                        public static string ToString() {
                            return AsString;
                        }

                        /// <summary>
                        /// InColumnBSD hangs Gain and Offset directly beneath itself, with no SEQ
                        /// or SPI level. "…Mode3.InColumnBSD.Gain" therefore has seven segments,
                        /// two fewer than an ICE leaf under Mode1. Code that locates a key's leaf
                        /// should take the last segment rather than a fixed index.
                        /// </summary>
                        public static class InColumnBSD {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.InColumnBSD";
                            public static string ToString() {
                                return AsString;
                            }

                            public static class Gain {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.InColumnBSD.Gain";
                                public static string ToString() {
                                    return AsString;
                                }
                            }

                            public static class Offset {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.InColumnBSD.Offset";
                                public static string ToString() {
                                    return AsString;
                                }
                            }
                        }

                        /// <summary>
                        /// MirrorDetector is a distinct class from the TLD Mirror leaves under
                        /// Mode1. Its own key is "…Mode3.MirrorDetector", and its two children add
                        /// ".Gain" and ".Offset".
                        /// </summary>
                        public static class MirrorDetector {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.MirrorDetector";
                            public static string ToString() {
                                return AsString;
                            }

                            public static class Gain {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.MirrorDetector.Gain";
                                public static string ToString() {
                                    return AsString;
                                }
                            }

                            public static class Offset {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.MirrorDetector.Offset";
                                public static string ToString() {
                                    return AsString;
                                }
                            }
                        }

                        /// <summary>
                        /// CBS has seven children: ZContrast, Custom, Custom2, LowAngle, AnularB,
                        /// AnularC and HighAngle. Each holds only Offset and Gain, declared Offset
                        /// first, so CBS owns 21 nested classes and 22 literals counting its own.
                        /// </summary>
                        public static class CBS {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS";
                            public static string ToString() {
                                return AsString;
                            }

                            public static class ZContrast {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.ZContrast";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.ZContrast.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.ZContrast.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// "…CBS.Custom2" begins with the full text of "…CBS.Custom". A plain
                            /// StartsWith(Custom.AsString) test therefore also accepts Custom2 and
                            /// its Offset and Gain keys. Appending "." to the prefix, or comparing
                            /// whole keys, keeps the two siblings apart.
                            /// </summary>
                            public static class Custom {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.Custom";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.Custom.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.Custom.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// Custom2 is a sibling of Custom, not its child, even though its key
                            /// extends Custom's text by one character. Its children are
                            /// "…CBS.Custom2.Offset" and "…CBS.Custom2.Gain".
                            /// </summary>
                            public static class Custom2 {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.Custom2";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.Custom2.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.Custom2.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class LowAngle {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.LowAngle";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.LowAngle.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.LowAngle.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// AnularB here and the class of the same name under ABS are separate
                            /// types. Their keys differ only in the CBS or ABS segment,
                            /// "…Mode3.CBS.AnularB" versus "…Mode3.ABS.AnularB".
                            /// </summary>
                            public static class AnularB {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.AnularB";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.AnularB.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.AnularB.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class AnularC {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.AnularC";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.AnularC.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.AnularC.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// HighAngle's Offset key, "…Mode3.CBS.HighAngle.Offset", is 64
                            /// characters: 43, plus ".CBS" (4), ".HighAngle" (10) and ".Offset"
                            /// (7).
                            /// </summary>
                            public static class HighAngle {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.HighAngle";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.HighAngle.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.CBS.HighAngle.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }
                        }

                        /// <summary>
                        /// ABS has eight children: ZContrast, Custom, Custom2, LowAngle, AnularA,
                        /// AnularB, AnularC and HighAngle. Each holds Offset and Gain, giving 24
                        /// nested classes and 25 literals counting ABS itself. The same
                        /// Custom/Custom2 prefix overlap described under CBS applies here too.
                        /// </summary>
                        public static class ABS {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS";
                            public static string ToString() {
                                return AsString;
                            }

                            public static class ZContrast {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.ZContrast";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.ZContrast.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.ZContrast.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class Custom {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.Custom";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.Custom.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.Custom.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class Custom2 {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.Custom2";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.Custom2.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.Custom2.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class LowAngle {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.LowAngle";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.LowAngle.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.LowAngle.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// AnularA's keys are "…Mode3.ABS.AnularA", plus ".Offset" and ".Gain".
                            /// Like all three Anular keys, the final letter of the segment is the
                            /// only part that differs between them.
                            /// </summary>
                            public static class AnularA {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularA";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularA.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularA.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class AnularB {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularB";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularB.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularB.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class AnularC {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularC";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularC.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.AnularC.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class HighAngle {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.HighAngle";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.HighAngle.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ABS.HighAngle.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }
                        }

                        /// <summary>
                        /// STEM3 has four children: BrightField, DarkField, Angular and
                        /// AngularCustom. Each holds Offset and Gain. STEM3 is also a text prefix
                        /// of its sibling STEM3_GMode, so a prefix test on STEM3.AsString without a
                        /// trailing '.' would pull in STEM3_GMode keys as well.
                        /// </summary>
                        public static class STEM3 {
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3";
                            public static string ToString() {
                                return AsString;
                            }

                            public static class BrightField {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.BrightField";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.BrightField.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.BrightField.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            public static class DarkField {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.DarkField";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.DarkField.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.DarkField.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// "…STEM3.AngularCustom" starts with the full text of
                            /// "…STEM3.Angular". A prefix test on Angular.AsString therefore
                            /// matches AngularCustom's keys as well unless a '.' is appended first.
                            /// </summary>
                            public static class Angular {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.Angular";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.Angular.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.Angular.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }

                            /// <summary>
                            /// AngularCustom is a sibling of Angular. "…STEM3.AngularCustom.Offset"
                            /// is 70 characters: 43, plus ".STEM3" (6), ".AngularCustom" (14) and
                            /// ".Offset" (7).
                            /// </summary>
                            public static class AngularCustom {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.AngularCustom";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.AngularCustom.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3.AngularCustom.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }
                        }

                        public static partial class STEM3_GMode {
                            /// <summary>
                            /// STEM3_GMode is partial and declares its own AsString here. The
                            /// underscore in the class name is copied unchanged into the key, which
                            /// is "…Mode3.STEM3_GMode", so the key has one segment at this level
                            /// and not two. A split on '.' gives six segments, and a split that
                            /// also breaks on '_' would separate STEM3 from GMode.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode";
                            public static string ToString() {
                                return AsString;
                            }

                            /// <summary>
                            /// This BrightField differs from STEM3.BrightField only in the parent
                            /// segment. Inside STEM3_GMode an unqualified BrightField binds to this
                            /// class, while STEM3.BrightField must be written in full.
                            /// </summary>
                            public static class BrightField {
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.BrightField";
                                public static string ToString() {
                                    return AsString;
                                }

                                public static class Offset {
                                    /// <summary>
                                    /// "…Mode3.STEM3_GMode.BrightField.Offset" is 74 characters:
                                    /// 43, plus ".STEM3_GMode" (12), ".BrightField" (12) and
                                    /// ".Offset" (7). It is eight segments deep.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.BrightField.Offset";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }

                                public static class Gain {
                                    /// <summary>
                                    /// The Gain key here is 72 characters, two fewer than Offset,
                                    /// because ".Gain" is five characters against ".Offset"'s
                                    /// seven.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.BrightField.Gain";
                                    public static string ToString() {
                                        return AsString;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
