/*
 * Defines a tree of nested static classes whose only content is fixed strings. Apart from the
 * outer wrappers Instrument, Detectors, Presets, Electron and Mode3, and Mode3's STEM3_GMode, each
 * class pairs a constant AsString with a parameterless static ToString that returns it. A key is
 * reached by writing the full class path and reading either member. Nothing here holds mutable
 * state, runs at startup or depends on call order, and every value is settled at compile time.
 * Levels marked partial can take more members from other declarations of the same class, while
 * Stem4Standard and the classes inside it are not partial and can only grow in this declaration.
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
          public static partial class Mode3
          {
            public static partial class STEM3_GMode
            {
              /// <summary>
              /// Every class in this tree holds an AsString that spells its own nesting path from
              /// Instrument down, joined by dots. The CydaNex namespace is not part of the
              /// key. The text is typed by hand, so renaming or moving a class does not change its
              /// key, and changing the text does not rename the class. Keep both in step. Other
              /// code reads and stores settings under these keys, so new text would no longer match
              /// values stored under the old text.
              /// </summary>
              public static class DarkField1
              {
                /// <summary>
                /// Being const, this text is copied into each assembly that reads it when that
                /// assembly is compiled. After an edit, any separately built assembly that uses
                /// DarkField1.AsString keeps the old text until it is rebuilt. A const can also
                /// appear in switch case labels and attribute arguments, which a static readonly
                /// field could not.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField1";

                /// <summary>
                /// A static class cannot be instantiated, so no object ever runs the inherited
                /// ToString for it. This static method is called through the class name, as in
                /// Mode3.STEM3_GMode.DarkField1.ToString(), and gives the same text as AsString.
                /// </summary>
                public static string ToString()
                {
                  // Returns the constant itself, so the result never differs from AsString and
                  // nothing is built or looked up per call.
                  return AsString;
                }

                /// <summary>
                /// Offset and Gain each carry a key one level below DarkField1. Nothing here joins
                /// keys at run time, so a caller that needs both the branch key and a setting key
                /// reads each constant separately.
                /// </summary>
                public static class Offset
                {
                  /// <summary>
                  /// Worked example: the DarkField1 key followed by ".Offset" gives exactly this
                  /// text. The text is written out in full rather than built from the parent
                  /// constant, so an edit to DarkField1.AsString is not carried here and must be
                  /// made here too.
                  /// </summary>
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField1.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Gain is declared after Offset under the STEM3_GMode branches but before Offset
                /// under ETD, ICE and TLD. Declaration order has no effect on the keys or on how
                /// the classes are reached.
                /// </summary>
                public static class Gain
                {
                  /// <summary>
                  /// Differs from the Offset key above only in its last segment, so the two
                  /// settings of one branch can never share a stored value.
                  /// </summary>
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField1.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// DarkField2 through DarkField4 repeat DarkField1's shape. Between siblings only the
              /// digit in the class segment changes, so a copied block needs its digit changed in
              /// all three constants as well as in the class name.
              /// </summary>
              public static class DarkField2
              {
                /// <summary>
                /// Worked example: the same path as DarkField1.AsString with 1 replaced by 2 in its
                /// last segment.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField2";

                /// <summary>
                /// Because this ToString is static and takes no arguments, the method group can be
                /// passed wherever a Func&lt;string&gt; is expected, and the delegate then yields
                /// this key.
                /// </summary>
                public static string ToString()
                {
                  return AsString;
                }

                /// <summary>
                /// Same name as DarkField1.Offset but a different type. The short name Offset alone
                /// is ambiguous, so code names the full path or an alias.
                /// </summary>
                public static class Offset
                {
                  /// <summary>
                  /// Worked example: this key matches DarkField1.Offset.AsString except for the 2
                  /// in the branch segment.
                  /// </summary>
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField2.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Gain for the second numbered branch. Its key ends in DarkField2.Gain.
                /// </summary>
                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField2.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Third numbered sibling. All three of its constants carry the segment DarkField3,
              /// and each must keep it if the block is copied again.
              /// </summary>
              public static class DarkField3
              {
                /// <summary>
                /// Key for the branch as a whole. It is also the exact prefix of the two setting
                /// keys below.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField3";

                public static string ToString()
                {
                  return AsString;
                }

                /// <summary>
                /// Offset of DarkField3, written out in full like every other key in the tree.
                /// </summary>
                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField3.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Gain of DarkField3. Its text differs from the Offset key above only in the final
                /// segment.
                /// </summary>
                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField3.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Last of the numbered DarkField siblings in this branch. Its class name and the
              /// segment in its keys both use the digit 4.
              /// </summary>
              public static class DarkField4
              {
                /// <summary>
                /// Key for DarkField4. Its Offset and Gain keys below repeat this text before their
                /// own last segment.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField4";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField4.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.DarkField4.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// HAADF is spelled in capitals both as the class name and inside the key. Keys are
              /// typed to match the class names letter for letter, so a change of casing has to be
              /// made in both places.
              /// </summary>
              public static class HAADF
              {
                /// <summary>
                /// Key for HAADF. Its children extend this exact text with ".Offset" and ".Gain".
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.HAADF";

                public static string ToString()
                {
                  return AsString;
                }

                /// <summary>
                /// Offset key for HAADF. The text after the last dot matches the class name.
                /// </summary>
                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.HAADF.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.HAADF.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// AnnularCustom1 to AnnularCustom4 use the same Offset and Gain layout as the
              /// DarkField classes. Only the branch segment of each key differs.
              /// </summary>
              public static class AnnularCustom1
              {
                /// <summary>
                /// Worked example: replacing DarkField1 with AnnularCustom1 in
                /// Mode3.STEM3_GMode.DarkField1.AsString gives this text.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom1";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom1.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom1.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Second numbered AnnularCustom branch. All three of its keys carry the segment
              /// AnnularCustom2.
              /// </summary>
              public static class AnnularCustom2
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom2";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom2.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom2.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Third numbered AnnularCustom branch, with keys ending in AnnularCustom3,
              /// AnnularCustom3.Offset and AnnularCustom3.Gain.
              /// </summary>
              public static class AnnularCustom3
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom3";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom3.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom3.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Fourth numbered AnnularCustom branch. After it comes AngularCustom, which is not
              /// numbered.
              /// </summary>
              public static class AnnularCustom4
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom4";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom4.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AnnularCustom4.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// AngularCustom differs from the AnnularCustom names by one letter, in the class
              /// name and in the key alike. The two sets never collide as keys, though a typo can
              /// silently pick the wrong one.
              /// </summary>
              public static class AngularCustom
              {
                /// <summary>
                /// Key for AngularCustom. It has no digit, unlike the four AnnularCustom keys
                /// beside it.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AngularCustom";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AngularCustom.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.STEM3_GMode.AngularCustom.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }
            }

            /// <summary>
            /// ETD sits beside STEM3_GMode inside Mode3, so its key begins with the Mode3 prefix.
            /// Its children BD and Custom each hold three setting classes: Gain, Offset and Bias.
            /// </summary>
            public static class ETD
            {
              /// <summary>
              /// Key for ETD as a whole. It is separate from the BD and Custom keys, and reading it
              /// gives no access to theirs.
              /// </summary>
              public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD";

              public static string ToString()
              {
                return AsString;
              }

              /// <summary>
              /// The short name BD also appears under ICE and TLD, and each is its own type. Worked
              /// example: Mode3.ETD.BD and Mode3.ICE.BD keys differ only in the segment after
              /// Mode3, so code must name the full path to pick one.
              /// </summary>
              public static class BD
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.BD";

                public static string ToString()
                {
                  return AsString;
                }

                /// <summary>
                /// Gain for ETD's BD. Its key ends in ETD.BD.Gain.
                /// </summary>
                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.BD.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Offset for ETD's BD. It follows Gain here, the reverse of the STEM3_GMode
                /// branches.
                /// </summary>
                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.BD.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Bias occurs only under ETD's two children. ICE and TLD children carry other
                /// setting names, so the set of settings differs by detector.
                /// </summary>
                public static class Bias
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.BD.Bias";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Custom repeats BD's three settings, with Custom in place of BD in every key. The
              /// BD and Custom keys therefore never coincide.
              /// </summary>
              public static class Custom
              {
                /// <summary>
                /// Key for ETD's Custom branch. It shares everything with the BD key above except
                /// the last segment.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.Custom";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.Custom.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.Custom.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Bias
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ETD.Custom.Bias";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }
            }

            /// <summary>
            /// ICE has the same two children as ETD, but each holds five settings: Gain, Offset,
            /// Grid, Converter and Scintillator.
            /// </summary>
            public static class ICE
            {
              /// <summary>
              /// Key for ICE. Like ETD and TLD, it sits directly under Mode3.
              /// </summary>
              public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE";

              public static string ToString()
              {
                return AsString;
              }

              /// <summary>
              /// BD under ICE, a separate type from ETD.BD and TLD.BD. Its five setting keys all
              /// start with this text.
              /// </summary>
              public static class BD
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.BD";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.BD.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.BD.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Grid, Converter and Scintillator occur only under ICE's children. Code that
                /// reads them for ETD or TLD would have no class to name.
                /// </summary>
                public static class Grid
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.BD.Grid";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Converter key for ICE's BD. Its full path ends in ICE.BD.Converter.
                /// </summary>
                public static class Converter
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.BD.Converter";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// Scintillator is the last of ICE.BD's five settings. Its key ends in
                /// ICE.BD.Scintillator.
                /// </summary>
                public static class Scintillator
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.BD.Scintillator";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// ICE's Custom branch holds the same five setting names as ICE.BD. Each of its keys
              /// differs from the matching BD key only in the Custom segment.
              /// </summary>
              public static class Custom
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.Custom";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.Custom.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.Custom.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Grid
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.Custom.Grid";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Converter
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.Custom.Converter";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Scintillator
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.ICE.Custom.Scintillator";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }
            }

            /// <summary>
            /// TLD's children here each hold four settings: Gain, Offset, SuctionTube and Mirror.
            /// Stem4Standard also has a TLD with different children. The two are separate types
            /// whose keys differ in the segment after Electron.
            /// </summary>
            public static class TLD
            {
              /// <summary>
              /// Key for Mode3's TLD. Stem4Standard.TLD.AsString is a different text.
              /// </summary>
              public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD";

              public static string ToString()
              {
                return AsString;
              }

              /// <summary>
              /// BD under TLD, with four settings. It is distinct from the BD classes under ETD and
              /// ICE.
              /// </summary>
              public static class BD
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.BD";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.BD.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.BD.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// SuctionTube and Mirror are shared by every TLD child in this tree, and by no
                /// other detector here.
                /// </summary>
                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.BD.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                /// <summary>
                /// This Mirror setting is a different class from the MirrorDetector branches under
                /// Stem4Standard and Stem4InLens. The names are not interchangeable as keys.
                /// </summary>
                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.BD.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Custom under TLD, with the same four settings as TLD.BD. Each key has Custom where
              /// the BD key has BD.
              /// </summary>
              public static class Custom
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.Custom";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.Custom.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.Custom.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.Custom.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Mode3.TLD.Custom.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }
            }
          }

          /// <summary>
          /// Stem4Standard sits directly under Electron, beside Mode3. It is not partial, so each
          /// branch it has must be written inside this declaration; a second declaration of the
          /// same class elsewhere would fail to compile.
          /// </summary>
          public static class Stem4Standard
          {
            /// <summary>
            /// This key has no Mode3 segment. Worked example: its TLD key reads
            /// Instrument.Detectors.Presets.Electron.Stem4Standard.TLD, while Mode3's reads
            /// Instrument.Detectors.Presets.Electron.Mode3.TLD.
            /// </summary>
            public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard";

            public static string ToString()
            {
              return AsString;
            }

            /// <summary>
            /// InColumnBSD and MirrorDetector hold only Gain and Offset, placed directly under the
            /// branch with no BD or Custom level between.
            /// </summary>
            public static class InColumnBSD
            {
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.InColumnBSD";

              public static string ToString()
              {
                return AsString;
              }

              public static class Gain
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.InColumnBSD.Gain";

                public static string ToString()
                {
                  return AsString;
                }
              }

              public static class Offset
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.InColumnBSD.Offset";

                public static string ToString()
                {
                  return AsString;
                }
              }
            }

            /// <summary>
            /// MirrorDetector has the same two-setting shape as InColumnBSD. Its keys end in
            /// MirrorDetector.Gain and MirrorDetector.Offset.
            /// </summary>
            public static class MirrorDetector
            {
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.MirrorDetector";

              public static string ToString()
              {
                return AsString;
              }

              public static class Gain
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.MirrorDetector.Gain";

                public static string ToString()
                {
                  return AsString;
                }
              }

              public static class Offset
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.MirrorDetector.Offset";

                public static string ToString()
                {
                  return AsString;
                }
              }
            }

            /// <summary>
            /// This STEM3_GMode is a separate, non-partial type from Mode3.STEM3_GMode, with its
            /// own AsString. Its eleven child branches are all listed here, with BrightField first.
            /// </summary>
            public static class STEM3_GMode
            {
              /// <summary>
              /// Each child key repeats this text as its prefix. Worked example: eleven branches,
              /// each holding AsString, Offset and Gain, make thirty-three constants to edit if
              /// this segment ever changes.
              /// </summary>
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode";

              public static string ToString()
              {
                return AsString;
              }

              /// <summary>
              /// BrightField follows the same Offset and Gain layout as the DarkField branches. Its
              /// keys carry Stem4Standard rather than Mode3.
              /// </summary>
              public static class BrightField
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.BrightField";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.BrightField.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.BrightField.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Same name and layout as Mode3.STEM3_GMode.DarkField1, but the key carries
              /// Stem4Standard in place of Mode3. A value stored under one is not found under the
              /// other.
              /// </summary>
              public static class DarkField1
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField1";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField1.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField1.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Second numbered DarkField branch for Stem4Standard. All three of its keys carry
              /// the segment DarkField2.
              /// </summary>
              public static class DarkField2
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField2";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField2.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField2.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              public static class DarkField3
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField3";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField3.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField3.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              public static class DarkField4
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField4";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField4.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.DarkField4.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// HAADF for Stem4Standard. Its keys match Mode3's HAADF keys except in the segment
              /// after Electron.
              /// </summary>
              public static class HAADF
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.HAADF";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.HAADF.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.HAADF.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// First of the four numbered AnnularCustom branches under Stem4Standard. The same
              /// Offset and Gain pattern repeats through AnnularCustom4.
              /// </summary>
              public static class AnnularCustom1
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom1";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom1.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom1.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              public static class AnnularCustom2
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom2";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom2.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom2.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              public static class AnnularCustom3
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom3";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom3.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom3.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              public static class AnnularCustom4
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom4";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom4.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AnnularCustom4.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// AngularCustom for Stem4Standard, the last of the eleven branches. As under Mode3,
              /// it differs from AnnularCustom by one letter.
              /// </summary>
              public static class AngularCustom
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AngularCustom";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AngularCustom.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.STEM3_GMode.AngularCustom.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }
            }

            /// <summary>
            /// This TLD has five children, SE, BSE, Custom, DHV and CN. Each holds the same four
            /// settings as the Mode3 TLD children: Gain, Offset, SuctionTube and Mirror.
            /// </summary>
            public static class TLD
            {
              /// <summary>
              /// Key for Stem4Standard's TLD. Its five child branches extend this exact text.
              /// </summary>
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD";

              public static string ToString()
              {
                return AsString;
              }

              /// <summary>
              /// SE is the first of the five TLD children. Its four setting keys all start with
              /// Stem4Standard.TLD.SE.
              /// </summary>
              public static class SE
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.SE";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.SE.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.SE.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.SE.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.SE.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// BSE differs from SE by one letter in its class name and key segment. The two sets
              /// of four keys stay distinct.
              /// </summary>
              public static class BSE
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.BSE";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.BSE.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.BSE.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.BSE.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.BSE.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// Custom under Stem4Standard.TLD is a different type from Mode3.TLD.Custom, though
              /// both hold the same four setting names.
              /// </summary>
              public static class Custom
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.Custom";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.Custom.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.Custom.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.Custom.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.Custom.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// DHV holds the same four settings as its siblings. Only the DHV segment sets its
              /// keys apart.
              /// </summary>
              public static class DHV
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.DHV";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.DHV.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.DHV.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.DHV.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.DHV.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// CN is the last TLD child here. Its keys end in CN.Gain, CN.Offset, CN.SuctionTube
              /// and CN.Mirror.
              /// </summary>
              public static class CN
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.CN";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.CN.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.CN.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class SuctionTube
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.CN.SuctionTube";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Mirror
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4Standard.TLD.CN.Mirror";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }
            }
          }

          public static partial class Stem4InLens
          {
            /// <summary>
            /// Stem4InLens is partial, unlike Stem4Standard. All declarations of a partial class
            /// form one class, so repeating this AsString or any child class name in another
            /// declaration would be a compile error.
            /// </summary>
            public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens";

            public static string ToString()
            {
              return AsString;
            }

            /// <summary>
            /// Same shape as Stem4Standard.InColumnBSD, but a separate type. Its keys differ in the
            /// segment after Electron.
            /// </summary>
            public static class InColumnBSD
            {
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.InColumnBSD";

              public static string ToString()
              {
                return AsString;
              }

              public static class Gain
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.InColumnBSD.Gain";

                public static string ToString()
                {
                  return AsString;
                }
              }

              public static class Offset
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.InColumnBSD.Offset";

                public static string ToString()
                {
                  return AsString;
                }
              }
            }

            /// <summary>
            /// MirrorDetector for Stem4InLens, holding Gain and Offset keys that end in
            /// Stem4InLens.MirrorDetector.Gain and Stem4InLens.MirrorDetector.Offset.
            /// </summary>
            public static class MirrorDetector
            {
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.MirrorDetector";

              public static string ToString()
              {
                return AsString;
              }

              public static class Gain
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.MirrorDetector.Gain";

                public static string ToString()
                {
                  return AsString;
                }
              }

              public static class Offset
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.MirrorDetector.Offset";

                public static string ToString()
                {
                  return AsString;
                }
              }
            }

            public static partial class STEM3_GMode
            {
              /// <summary>
              /// Key for this STEM3_GMode, which is partial. Its key text is fixed here, so a
              /// second AsString anywhere in the same class would fail to compile.
              /// </summary>
              public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode";

              public static string ToString()
              {
                return AsString;
              }

              /// <summary>
              /// BrightField for Stem4InLens, with Offset and Gain keys that differ from
              /// Stem4Standard's only in the Stem4InLens segment.
              /// </summary>
              public static class BrightField
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.BrightField";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.BrightField.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.BrightField.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              /// <summary>
              /// DarkField1 for Stem4InLens. It keeps the Offset-then-Gain order used by every
              /// STEM3_GMode branch here.
              /// </summary>
              public static class DarkField1
              {
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField1";

                public static string ToString()
                {
                  return AsString;
                }

                public static class Offset
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField1.Offset";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }

                public static class Gain
                {
                  public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField1.Gain";

                  public static string ToString()
                  {
                    return AsString;
                  }
                }
              }

              public static partial class DarkField2
              {
                /// <summary>
                /// DarkField2 is declared partial. This declaration gives only its key and
                /// ToString, and the language lets other declarations of the same class add child
                /// classes.
                /// </summary>
                public const string AsString = "Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField2";

                /// <summary>
                /// Returns the DarkField2 key above, the same text as AsString, in the same way as
                /// every other ToString in this tree.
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
    }
  }
}
