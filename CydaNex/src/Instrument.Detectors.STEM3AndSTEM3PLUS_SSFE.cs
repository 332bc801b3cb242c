/*
 * Defines a fixed tree of nested static classes whose keys name detector settings by their dotted
 * path from Instrument, leaving out the namespace. Below Detectors, each class shown carries a
 * const AsString with that path and a static ToString returning it. The exceptions are
 * LM_GAD_ABS2_SSFE_LowAngle and its Segments class, which only hold segments A to D. Nothing is
 * stored or computed at run time, so no call order matters. The STEM3 detectors share Gain, Offset
 * and segments BF, DF and HA1 to HA12. The STEM3PLUS ones use BF and DF1 to DF4, plus HA1 to HA6
 * in every STEM3PLUS detector except STEM3PLUS_SSFE_HAADF.
 */
namespace CydaNex
{
  public static partial class Instrument
  {
    public static partial class Detectors
    {
      public static partial class LM_GAD_ABS2_SSFE_LowAngle
      {
        public static partial class Segments
        {
          /// <summary>
          /// Each key is the dotted path of its class, starting at Instrument and leaving out the
          /// namespace CydaNex. Here that is Instrument, Detectors,
          /// LM_GAD_ABS2_SSFE_LowAngle, Segments and A joined by dots. Renaming or moving a class
          /// does not update its string, so the class name and the literal must be changed
          /// together.
          /// </summary>
          public static class A
          {
            /// <summary>
            /// Being a const, this text is copied into each compiled call site that reads it. An
            /// assembly that references it keeps the old text until it is rebuilt after the literal
            /// changes.
            /// </summary>
            public const string AsString = @"Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Segments.A";
            /// <summary>
            /// Returns AsString unchanged, so A.ToString() and A.AsString give the same text. Only
            /// AsString is a compile-time constant, so only it can appear in attribute arguments,
            /// switch case labels or other const declarations.
            /// </summary>
            public static string ToString()
            {
              return AsString;
            }
          } // A
          /// <summary>
          /// Sibling segment keys differ only after the final dot: this one ends in .Segments.B
          /// where A's ends in .Segments.A. Code that maps these strings to segments has to compare
          /// the whole text.
          /// </summary>
          public static class B
          {
            /// <summary>
            /// The key for B is the A key with the last character changed. A copy-and-edit that
            /// forgets that character leaves two classes with the same key.
            /// </summary>
            public const string AsString = @"Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Segments.B";
            public static string ToString()
            {
              return AsString;
            }
          } // B
          /// <summary>
          /// LM_GAD_ABS2_SSFE_LowAngle and its Segments class declare no AsString or ToString of
          /// their own here. The shortest key under this detector is therefore a full segment path
          /// such as this one for C.
          /// </summary>
          public static class C
          {
            public const string AsString = @"Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Segments.C";
            public static string ToString()
            {
              return AsString;
            }
          } // C
          /// <summary>
          /// D ends the run of lettered segments A to D. A further segment needs its own class in
          /// this Segments class, with an AsString ending in .Segments. followed by its name.
          /// </summary>
          public static class D
          {
            /// <summary>
            /// As with A to C, this literal holds the full path rather than being built from a
            /// parent constant. Moving D to another parent means editing this string by hand.
            /// </summary>
            public const string AsString = @"Instrument.Detectors.LM_GAD_ABS2_SSFE_LowAngle.Segments.D";
            public static string ToString()
            {
              return AsString;
            }
          } // D
        } // Segments
      } // LM_GAD_ABS2_SSFE_LowAngle
      /// <summary>
      /// Root key for this detector. Its children Gain, Offset and Segments each extend this string
      /// by a dot and their own name. For example, STEM3_SSFE_BrightField.AsString plus ".Gain"
      /// equals STEM3_SSFE_BrightField.Gain.AsString.
      /// </summary>
      public static class STEM3_SSFE_BrightField
      {
        /// <summary>
        /// This is a prefix of every other key inside this class. Changing it without changing the
        /// nested literals splits the detector's keys across two different paths.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField";
        /// <summary>
        /// Called as STEM3_SSFE_BrightField.ToString(), since a static class has no instances; it
        /// yields the same text as the constant above.
        /// </summary>
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain has no nested classes, so its key stops one level below the detector. It differs
        /// from the Gain keys of the other detectors only through the detector name in the middle
        /// of the path.
        /// </summary>
        public static class Gain
        {
          /// <summary>
          /// Gain key for this detector. The text after the last dot is Gain for every detector in
          /// this file, so only the full string identifies which detector it belongs to.
          /// </summary>
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset mirrors Gain: a single key with no children, one level below the detector root.
        /// </summary>
        public static class Offset
        {
          /// <summary>
          /// Differs from the Gain key above only in its last part. Code keyed on these strings
          /// must treat .Gain and .Offset under the same detector as separate entries.
          /// </summary>
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Besides one key per segment, Segments has a key of its own, and every segment key starts
        /// with it plus a dot. The segment classes follow ordinal string order: comparing HA10 with
        /// HA2, the third character '1' sorts before '2', so HA10 comes first.
        /// </summary>
        public static class Segments
        {
          /// <summary>
          /// Group key for the segment set, two levels below Detectors. Appending ".BF" gives the
          /// BF segment key below.
          /// </summary>
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments";
          public static string ToString()
          {
            return AsString;
          }
          /// <summary>
          /// First segment in the listing, since "BF" sorts before "DF" and "HA" by its first
          /// letter.
          /// </summary>
          public static class BF
          {
            /// <summary>
            /// Full segment key, four parts below Instrument: Detectors, the detector name,
            /// Segments and BF.
            /// </summary>
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          /// <summary>
          /// DF sits between BF and the HA run in this STEM3 set. The STEM3PLUS detectors split it
          /// into DF1 to DF4 instead.
          /// </summary>
          public static class DF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.DF";
            public static string ToString()
            {
              return AsString;
            }
          } // DF
          /// <summary>
          /// HA1 to HA12 form twelve numbered segments. With BF and DF, this Segments class holds
          /// fourteen segment keys, the same names found under the other three STEM3 detectors
          /// here.
          /// </summary>
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          /// <summary>
          /// Comes right after HA1 because the listing follows string order, not numeric order.
          /// Under the same rule an HA13 would go between HA12 and HA2.
          /// </summary>
          public static class HA10
          {
            /// <summary>
            /// The number is part of the text only. Nothing here parses it, so HA10 and HA1 are
            /// related only by sharing the "HA1" prefix, not by any value.
            /// </summary>
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA10";
            public static string ToString()
            {
              return AsString;
            }
          } // HA10
          /// <summary>
          /// HA11 and HA12 complete the two-digit members before the single-digit run resumes with
          /// HA2.
          /// </summary>
          public static class HA11
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA11";
            public static string ToString()
            {
              return AsString;
            }
          } // HA11
          /// <summary>
          /// Last of the two-digit names; the single-digit segments HA2 to HA9 follow.
          /// </summary>
          public static class HA12
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA12";
            public static string ToString()
            {
              return AsString;
            }
          } // HA12
          /// <summary>
          /// HA2 appears after HA12 in the listing. Code that expects the segments in numeric order
          /// has to sort them itself rather than follow this order.
          /// </summary>
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          /// <summary>
          /// Single-digit segments HA3 to HA9 follow in plain order, since one-digit names compare
          /// character by character the same way numbers would.
          /// </summary>
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          /// <summary>
          /// Part of the HA run that repeats unchanged under each STEM3 detector.
          /// </summary>
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          /// <summary>
          /// The name here and the last part of its key are the same text, which keeps class name
          /// and key easy to match when checking edits.
          /// </summary>
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          /// <summary>
          /// HA6 is the highest HA segment that also exists on the STEM3PLUS detectors, which stop
          /// at HA6.
          /// </summary>
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
          /// <summary>
          /// HA7 to HA12 exist only in the STEM3 segment sets in this file.
          /// </summary>
          public static class HA7
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA7";
            public static string ToString()
            {
              return AsString;
            }
          } // HA7
          /// <summary>
          /// Same pattern as its siblings: one const key and a static ToString returning it.
          /// </summary>
          public static class HA8
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA8";
            public static string ToString()
            {
              return AsString;
            }
          } // HA8
          /// <summary>
          /// Last class in this Segments listing, since HA9 sorts after HA8 and after the two-digit
          /// names.
          /// </summary>
          public static class HA9
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_BrightField.Segments.HA9";
            public static string ToString()
            {
              return AsString;
            }
          } // HA9
        } // Segments
      } // STEM3_SSFE_BrightField
      /// <summary>
      /// Same shape as STEM3_SSFE_BrightField: a root key, Gain, Offset and a Segments class with
      /// BF, DF and HA1 to HA12. The two trees are separate classes, so DarkField.Segments.HA1 and
      /// BrightField.Segments.HA1 give different keys.
      /// </summary>
      public static class STEM3_SSFE_DarkField
      {
        /// <summary>
        /// Root key for the DarkField detector and prefix of each key nested in this class.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain under DarkField; its key is the BrightField Gain key with the detector part
        /// replaced.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset under DarkField, one level below the root like Gain.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// The DarkField segment set has the same fourteen names as BrightField: BF, DF and HA1 to
        /// HA12.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments";
          public static string ToString()
          {
            return AsString;
          }
          /// <summary>
          /// A segment named BF under the DarkField detector. Its key still carries
          /// STEM3_SSFE_DarkField, so it cannot collide with a BrightField key.
          /// </summary>
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          public static class DF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.DF";
            public static string ToString()
            {
              return AsString;
            }
          } // DF
          /// <summary>
          /// Start of the HA run for DarkField, listed in the same string order as under
          /// BrightField.
          /// </summary>
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          /// <summary>
          /// As under BrightField, HA10 follows HA1 because "HA10" sorts before "HA2".
          /// </summary>
          public static class HA10
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA10";
            public static string ToString()
            {
              return AsString;
            }
          } // HA10
          public static class HA11
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA11";
            public static string ToString()
            {
              return AsString;
            }
          } // HA11
          public static class HA12
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA12";
            public static string ToString()
            {
              return AsString;
            }
          } // HA12
          /// <summary>
          /// Single-digit HA segments resume here after HA12.
          /// </summary>
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
          public static class HA7
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA7";
            public static string ToString()
            {
              return AsString;
            }
          } // HA7
          public static class HA8
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA8";
            public static string ToString()
            {
              return AsString;
            }
          } // HA8
          /// <summary>
          /// Last DarkField segment in the listing.
          /// </summary>
          public static class HA9
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_DarkField.Segments.HA9";
            public static string ToString()
            {
              return AsString;
            }
          } // HA9
        } // Segments
      } // STEM3_SSFE_DarkField
      /// <summary>
      /// Third STEM3 detector with the same layout. Its root key ends in STEM3_SSFE_HAADF, so its
      /// keys sort after the DarkField keys by the letter H.
      /// </summary>
      public static class STEM3_SSFE_HAADF
      {
        /// <summary>
        /// Prefix shared by the Gain, Offset, Segments and segment keys below.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain key for the STEM3 HAADF detector. It is distinct from STEM3PLUS_SSFE_HAADF.Gain
        /// further down, whose detector part carries the PLUS in its name.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset key for the STEM3 HAADF detector.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Segment set identical in names to the other STEM3 detectors: BF, DF and HA1 to HA12.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments";
          public static string ToString()
          {
            return AsString;
          }
          /// <summary>
          /// The BF segment here belongs to the HAADF detector. The key, not the segment name,
          /// tells detectors apart.
          /// </summary>
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          public static class DF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.DF";
            public static string ToString()
            {
              return AsString;
            }
          } // DF
          /// <summary>
          /// HA run for the STEM3 HAADF detector, twelve segments in string order.
          /// </summary>
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA10
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA10";
            public static string ToString()
            {
              return AsString;
            }
          } // HA10
          public static class HA11
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA11";
            public static string ToString()
            {
              return AsString;
            }
          } // HA11
          public static class HA12
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA12";
            public static string ToString()
            {
              return AsString;
            }
          } // HA12
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
          public static class HA7
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA7";
            public static string ToString()
            {
              return AsString;
            }
          } // HA7
          public static class HA8
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA8";
            public static string ToString()
            {
              return AsString;
            }
          } // HA8
          /// <summary>
          /// Last segment of the STEM3 HAADF listing.
          /// </summary>
          public static class HA9
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_HAADF.Segments.HA9";
            public static string ToString()
            {
              return AsString;
            }
          } // HA9
        } // Segments
      } // STEM3_SSFE_HAADF
      /// <summary>
      /// Fourth STEM3 detector, again with a root key, Gain, Offset and fourteen segments.
      /// </summary>
      public static class STEM3_SSFE_AngularCustom
      {
        /// <summary>
        /// Root key; the nested keys extend it by one or two dotted parts.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for AngularCustom; same one-level layout as the other detectors' Gain.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for AngularCustom.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Same fourteen segment names as the other STEM3 detectors, so all four STEM3 trees expose
        /// matching segment classes.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments";
          public static string ToString()
          {
            return AsString;
          }
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          public static class DF
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.DF";
            public static string ToString()
            {
              return AsString;
            }
          } // DF
          /// <summary>
          /// HA1 to HA12 for AngularCustom, in the same string order as above.
          /// </summary>
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA10
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA10";
            public static string ToString()
            {
              return AsString;
            }
          } // HA10
          public static class HA11
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA11";
            public static string ToString()
            {
              return AsString;
            }
          } // HA11
          public static class HA12
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA12";
            public static string ToString()
            {
              return AsString;
            }
          } // HA12
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
          public static class HA7
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA7";
            public static string ToString()
            {
              return AsString;
            }
          } // HA7
          public static class HA8
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA8";
            public static string ToString()
            {
              return AsString;
            }
          } // HA8
          /// <summary>
          /// Closes the last STEM3 segment set in this file.
          /// </summary>
          public static class HA9
          {
            public const string AsString = @"Instrument.Detectors.STEM3_SSFE_AngularCustom.Segments.HA9";
            public static string ToString()
            {
              return AsString;
            }
          } // HA9
        } // Segments
      } // STEM3_SSFE_AngularCustom
      /// <summary>
      /// First STEM3PLUS detector. Its segment set differs from STEM3: DF is split into DF1 to DF4
      /// and the HA run stops at HA6, giving eleven segment keys.
      /// </summary>
      public static class STEM3PLUS_SSFE_BF
      {
        /// <summary>
        /// Root key for the STEM3PLUS BF detector, prefix of every key nested below.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for this detector, one level below the root.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for this detector, one level below the root.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Eleven segments: BF, DF1 to DF4 and HA1 to HA6. With at most one digit per name, listing
        /// order and numeric order agree.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments";
          public static string ToString()
          {
            return AsString;
          }
          /// <summary>
          /// The detector and this segment both use the name BF. The detector key ends in
          /// STEM3PLUS_SSFE_BF, while this key ends in .Segments.BF.
          /// </summary>
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          /// <summary>
          /// DF1 to DF4 replace the single DF segment found on the STEM3 detectors.
          /// </summary>
          public static class DF1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.DF1";
            public static string ToString()
            {
              return AsString;
            }
          } // DF1
          public static class DF2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.DF2";
            public static string ToString()
            {
              return AsString;
            }
          } // DF2
          public static class DF3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.DF3";
            public static string ToString()
            {
              return AsString;
            }
          } // DF3
          /// <summary>
          /// Last of the DF segments; the HA run follows.
          /// </summary>
          public static class DF4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.DF4";
            public static string ToString()
            {
              return AsString;
            }
          } // DF4
          /// <summary>
          /// HA1 to HA6 follow the DF segments in this STEM3PLUS set.
          /// </summary>
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          /// <summary>
          /// Last segment for the STEM3PLUS BF detector.
          /// </summary>
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_BF.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
        } // Segments
      } // STEM3PLUS_SSFE_BF
      /// <summary>
      /// The detector named DF1 and its segment DF1 give two different keys. The detector key ends
      /// in STEM3PLUS_SSFE_DF1, while the segment key ends in .Segments.DF1, so only the full
      /// string tells them apart.
      /// </summary>
      public static class STEM3PLUS_SSFE_DF1
      {
        /// <summary>
        /// Root key for the DF1 detector.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for the DF1 detector.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for the DF1 detector.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Same eleven segment names as STEM3PLUS_SSFE_BF.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments";
          public static string ToString()
          {
            return AsString;
          }
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          /// <summary>
          /// Segment DF1 of detector DF1; its key holds DF1 twice, once as the detector and once
          /// after Segments.
          /// </summary>
          public static class DF1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.DF1";
            public static string ToString()
            {
              return AsString;
            }
          } // DF1
          public static class DF2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.DF2";
            public static string ToString()
            {
              return AsString;
            }
          } // DF2
          public static class DF3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.DF3";
            public static string ToString()
            {
              return AsString;
            }
          } // DF3
          public static class DF4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.DF4";
            public static string ToString()
            {
              return AsString;
            }
          } // DF4
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          /// <summary>
          /// Last DF1 detector segment.
          /// </summary>
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF1.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
        } // Segments
      } // STEM3PLUS_SSFE_DF1
      /// <summary>
      /// DF2 detector with the same STEM3PLUS layout as DF1: root key, Gain, Offset and eleven
      /// segments.
      /// </summary>
      public static class STEM3PLUS_SSFE_DF2
      {
        /// <summary>
        /// Root key for the DF2 detector.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for the DF2 detector.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for the DF2 detector.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Segment set BF, DF1 to DF4 and HA1 to HA6, as on the other STEM3PLUS detectors except
        /// HAADF.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments";
          public static string ToString()
          {
            return AsString;
          }
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          public static class DF1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.DF1";
            public static string ToString()
            {
              return AsString;
            }
          } // DF1
          /// <summary>
          /// Segment DF2 of the DF2 detector; the name repeats in the key as with DF1 above.
          /// </summary>
          public static class DF2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.DF2";
            public static string ToString()
            {
              return AsString;
            }
          } // DF2
          public static class DF3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.DF3";
            public static string ToString()
            {
              return AsString;
            }
          } // DF3
          public static class DF4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.DF4";
            public static string ToString()
            {
              return AsString;
            }
          } // DF4
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          /// <summary>
          /// Last DF2 detector segment.
          /// </summary>
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF2.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
        } // Segments
      } // STEM3PLUS_SSFE_DF2
      /// <summary>
      /// DF3 detector, same STEM3PLUS layout.
      /// </summary>
      public static class STEM3PLUS_SSFE_DF3
      {
        /// <summary>
        /// Root key for the DF3 detector.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for the DF3 detector.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for the DF3 detector.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Eleven segment keys under the DF3 detector.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments";
          public static string ToString()
          {
            return AsString;
          }
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          public static class DF1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.DF1";
            public static string ToString()
            {
              return AsString;
            }
          } // DF1
          public static class DF2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.DF2";
            public static string ToString()
            {
              return AsString;
            }
          } // DF2
          /// <summary>
          /// Segment DF3 of the DF3 detector.
          /// </summary>
          public static class DF3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.DF3";
            public static string ToString()
            {
              return AsString;
            }
          } // DF3
          public static class DF4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.DF4";
            public static string ToString()
            {
              return AsString;
            }
          } // DF4
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          /// <summary>
          /// Last DF3 detector segment.
          /// </summary>
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF3.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
        } // Segments
      } // STEM3PLUS_SSFE_DF3
      /// <summary>
      /// DF4 detector, last of the four numbered STEM3PLUS DF detectors, with the same layout.
      /// </summary>
      public static class STEM3PLUS_SSFE_DF4
      {
        /// <summary>
        /// Root key for the DF4 detector.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for the DF4 detector.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for the DF4 detector.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        /// <summary>
        /// Eleven segment keys under the DF4 detector.
        /// </summary>
        public static class Segments
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments";
          public static string ToString()
          {
            return AsString;
          }
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          public static class DF1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.DF1";
            public static string ToString()
            {
              return AsString;
            }
          } // DF1
          public static class DF2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.DF2";
            public static string ToString()
            {
              return AsString;
            }
          } // DF2
          public static class DF3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.DF3";
            public static string ToString()
            {
              return AsString;
            }
          } // DF3
          /// <summary>
          /// Segment DF4 of the DF4 detector.
          /// </summary>
          public static class DF4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.DF4";
            public static string ToString()
            {
              return AsString;
            }
          } // DF4
          public static class HA1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.HA1";
            public static string ToString()
            {
              return AsString;
            }
          } // HA1
          public static class HA2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.HA2";
            public static string ToString()
            {
              return AsString;
            }
          } // HA2
          public static class HA3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.HA3";
            public static string ToString()
            {
              return AsString;
            }
          } // HA3
          public static class HA4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.HA4";
            public static string ToString()
            {
              return AsString;
            }
          } // HA4
          public static class HA5
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.HA5";
            public static string ToString()
            {
              return AsString;
            }
          } // HA5
          /// <summary>
          /// Last DF4 detector segment.
          /// </summary>
          public static class HA6
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_DF4.Segments.HA6";
            public static string ToString()
            {
              return AsString;
            }
          } // HA6
        } // Segments
      } // STEM3PLUS_SSFE_DF4
      public static partial class STEM3PLUS_SSFE_HAADF
      {
        /// <summary>
        /// STEM3PLUS_SSFE_HAADF and its Segments class are declared partial, so C# lets other
        /// declarations of them add members. Any key added that way must keep the same dotted path.
        /// This declaration supplies the root key, Gain, Offset and segments BF and DF1 to DF4.
        /// </summary>
        public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF";
        public static string ToString()
        {
          return AsString;
        }
        /// <summary>
        /// Gain for STEM3PLUS HAADF. The detector part differs from the STEM3 HAADF Gain key by the
        /// PLUS.
        /// </summary>
        public static class Gain
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Gain";
          public static string ToString()
          {
            return AsString;
          }
        } // Gain
        /// <summary>
        /// Offset for STEM3PLUS HAADF.
        /// </summary>
        public static class Offset
        {
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Offset";
          public static string ToString()
          {
            return AsString;
          }
        } // Offset
        public static partial class Segments
        {
          /// <summary>
          /// This Segments class lists five segments, BF and DF1 to DF4, and no HA segments.
          /// </summary>
          public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments";
          public static string ToString()
          {
            return AsString;
          }
          /// <summary>
          /// BF segment of the STEM3PLUS HAADF detector.
          /// </summary>
          public static class BF
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.BF";
            public static string ToString()
            {
              return AsString;
            }
          } // BF
          /// <summary>
          /// DF1 to DF4 follow BF as in the other STEM3PLUS sets.
          /// </summary>
          public static class DF1
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.DF1";
            public static string ToString()
            {
              return AsString;
            }
          } // DF1
          public static class DF2
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.DF2";
            public static string ToString()
            {
              return AsString;
            }
          } // DF2
          public static class DF3
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.DF3";
            public static string ToString()
            {
              return AsString;
            }
          } // DF3
          /// <summary>
          /// Last class in the tree. Its key is the longest pattern here: Instrument, Detectors,
          /// the detector, Segments and DF4 joined by dots.
          /// </summary>
          public static class DF4
          {
            public const string AsString = @"Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.DF4";
            public static string ToString()
            {
              return AsString;
            }
          } // DF4
        } // Segments
      } // STEM3PLUS_SSFE_HAADF
    } // Detectors
  } // Instrument
} // CydaNex
