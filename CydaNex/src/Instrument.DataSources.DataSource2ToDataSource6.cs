/*
 * Hands out fixed string keys through a tree of nested static classes under
 * Instrument.DataSources. Each class holds a const AsString equal to its own dotted nesting path,
 * and a static ToString returns that constant. Callers pick a key by naming the type path, so
 * DataSource4.AutoLevels.CdfLowerBound.AsString yields
 * "Instrument.DataSources.DataSource4.AutoLevels.CdfLowerBound", and a key that no class declares
 * cannot be written at all. Nothing here keeps state or needs calls in any order, since every
 * member is a compile-time constant or a method returning one. Instrument, DataSources,
 * DataSource2, DataSource2.LUT, DataSource6, DataSource6.AutoLevels and its Brightness are
 * declared partial, so their members combine with every other declaration of those types.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class DataSources
        {
            public static partial class DataSource2
            {
                public static partial class LUT
                {
                    /// <summary>
                    /// Returns LUT's AsString. The method is static on a static class, so it is
                    /// called on the type, as DataSource2.LUT.ToString(). It hides object.ToString
                    /// rather than overriding it, because no instance of the class can exist to
                    /// dispatch through. Every ToString in this tree follows the same pattern and
                    /// does no other work.
                    /// </summary>
                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Key node for the digital brightness entry of DataSource2's LUT. The same
                    /// three LUT leaves recur under DataSource3, 4, 5, 6 and 13 to 16, and the keys
                    /// differ only in the DataSource segment of the string.
                    /// </summary>
                    public static class DigitalBrightness
                    {
                        /// <summary>
                        /// A const, so the compiler copies the text into every calling assembly. If
                        /// the value is edited, those callers keep the old text until they are
                        /// rebuilt.
                        /// </summary>
                        public const string AsString = "Instrument.DataSources.DataSource2.LUT.DigitalBrightness";

                        /// <summary>
                        /// Returns a string literal, which the runtime interns, so repeated calls
                        /// hand back the same string instance rather than building a new one.
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Sibling of DigitalBrightness and DigitalGamma. All three sit one level below
                    /// LUT, so their keys have exactly one more dotted segment than a LUT key.
                    /// </summary>
                    public static class DigitalContrast
                    {
                        /// <summary>
                        /// Being const, this value can serve as a case label in a switch on a key
                        /// string or as an attribute argument, which a static readonly field could
                        /// not.
                        /// </summary>
                        public const string AsString = "Instrument.DataSources.DataSource2.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Last of the three LUT leaves under DataSource2. Its key ends in
                    /// "LUT.DigitalGamma", which keeps it apart from any Gamma-like name elsewhere
                    /// in the tree.
                    /// </summary>
                    public static class DigitalGamma
                    {
                        /// <summary>
                        /// Keys are compared as text by == and string.Equals. A string assembled at
                        /// run time from the same segments, such as
                        /// "Instrument.DataSources.DataSource2" + ".LUT.DigitalGamma", therefore
                        /// matches this one.
                        /// </summary>
                        public const string AsString = "Instrument.DataSources.DataSource2.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// Groups the AutoLevels keys for DataSource2: Enable, FullAverageModeEnable, an
                /// upper and lower setpoint, an upper and lower Cdf bound, then Contrast,
                /// Brightness, Gain and Offset. That is ten leaves, the same ten that DataSource3,
                /// 4 and 5 declare.
                /// </summary>
                public static class AutoLevels
                {
                    /// <summary>
                    /// Parent key of the ten leaves below. Each child's key is this string plus a
                    /// dot and the child's class name; for example, appending ".Enable" gives the
                    /// key declared in Enable.
                    /// </summary>
                    public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// First AutoLevels leaf. Only its name is fixed here, and this code attaches
                    /// no value type or default to the key.
                    /// </summary>
                    public static class Enable
                    {
                        /// <summary>
                        /// Full key "Instrument.DataSources.DataSource2.AutoLevels.Enable", five
                        /// segments deep, matching the five levels of nesting from Instrument down.
                        /// </summary>
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.Enable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// A separate key from Enable. The code does not link the two, so setting one
                    /// says nothing about the other.
                    /// </summary>
                    public static class FullAverageModeEnable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.FullAverageModeEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper half of a setpoint pair with LowerSetpoint. This code only names the
                    /// two keys and neither orders nor checks the values stored under them.
                    /// </summary>
                    public static class UpperSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.UpperSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Lower half of the setpoint pair. Its key differs from UpperSetpoint's only
                    /// in the leaf word.
                    /// </summary>
                    public static class LowerSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.LowerSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper half of the Cdf bound pair. Like the setpoints, the bounds are two
                    /// independent keys with no range rule kept here.
                    /// </summary>
                    public static class CdfUpperBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.CdfUpperBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Lower Cdf bound key, paired with CdfUpperBound above.
                    /// </summary>
                    public static class CdfLowerBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.CdfLowerBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels.Contrast is a different key from LUT.DigitalContrast.
                    /// "...DataSource2.AutoLevels.Contrast" and
                    /// "...DataSource2.LUT.DigitalContrast" differ in both the group and the leaf
                    /// segment.
                    /// </summary>
                    public static class Contrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.Contrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels.Brightness, likewise distinct from LUT.DigitalBrightness by both
                    /// group and leaf name.
                    /// </summary>
                    public static class Brightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.Brightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Reached only with the AutoLevels qualifier, as DataSource2.AutoLevels.Gain.
                    /// Its key ends in ".AutoLevels.Gain", not in a bare ".Gain".
                    /// </summary>
                    public static class Gain
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.Gain";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Last AutoLevels leaf under DataSource2. It pairs by name with Gain, but the
                    /// two keys are unrelated as far as this code goes.
                    /// </summary>
                    public static class Offset
                    {
                        public const string AsString = "Instrument.DataSources.DataSource2.AutoLevels.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// Direct child of DataSource2, so its key has no group segment:
                /// "Instrument.DataSources.DataSource2.GrabFrame".
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource2.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Another direct child. Its key is one segment shorter than the AutoLevels leaves.
                /// </summary>
                public static class CompleteFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource2.CompleteFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Direct child key. The same leaf name appears under most of the DataSource
                /// classes in this tree, each with its own source segment.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource2.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Separate from the top-level MultipleSmartGrabFrame, whose key sits directly
                /// under DataSources and carries no source segment.
                /// </summary>
                public static class SmartGrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource2.SmartGrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// Key tree for DataSource3. Its direct children are ColorSemQuadSettings, ImageSource,
            /// Gain, Offset, Filter, three filter presets, LUT, AutoLevels, GrabFrame,
            /// CompleteFrame, MixParameters, StartableHint and SmartGrabFrame. DataSource4 declares
            /// exactly the same set.
            /// </summary>
            public static class DataSource3
            {
                /// <summary>
                /// Root key of this source. Every key nested below starts with this text followed
                /// by a dot.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource3";

                /// <summary>
                /// Unlike nameof(DataSource3), which gives just "DataSource3", this returns the
                /// full dotted path held in AsString.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// This leaf appears only under DataSource3 and DataSource4 in this tree, so no
                /// other source offers a key for it.
                /// </summary>
                public static class ColorSemQuadSettings
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.ColorSemQuadSettings";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// ImageSource is a direct child of each DataSource class from DataSource3 onward
                /// here, including DataSourceElstarICC and DataSource13 to 16.
                /// </summary>
                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Source-level Gain, key "...DataSource3.Gain". It is a different string from
                /// DataSource3.AutoLevels.Gain, "...DataSource3.AutoLevels.Gain", so a lookup by
                /// one never finds the other.
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Source-level Offset, distinct in the same way from AutoLevels.Offset further
                /// down.
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Filter key. The three preset keys that follow are its siblings, not its
                /// children.
                /// </summary>
                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Because the presets sit beside Filter rather than inside it, the key is
                /// "...DataSource3.FilterPresetFullFrame", not
                /// "...DataSource3.Filter.PresetFullFrame".
                /// </summary>
                public static class FilterPresetFullFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.FilterPresetFullFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Second preset key, a sibling of FilterPresetFullFrame under DataSource3.
                /// </summary>
                public static class FilterPresetReducedArea
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.FilterPresetReducedArea";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Third preset key. Together with the other two it makes three preset entries,
                /// each a single leaf with no children.
                /// </summary>
                public static class FilterPresetRealTimeMonitor
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.FilterPresetRealTimeMonitor";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource3. It holds the same three Digital leaves as
                /// DataSource2's LUT and declares its own AsString and ToString in this
                /// declaration.
                /// </summary>
                public static class LUT
                {
                    /// <summary>
                    /// Prefix of the three LUT keys below. For example, this plus ".DigitalGamma"
                    /// is the key held in DigitalGamma.
                    /// </summary>
                    public const string AsString = "Instrument.DataSources.DataSource3.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Brightness LUT leaf under DataSource3. Its key differs from DataSource2's
                    /// counterpart only in "DataSource3".
                    /// </summary>
                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Contrast LUT leaf for DataSource3.
                    /// </summary>
                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Gamma LUT leaf for DataSource3.
                    /// </summary>
                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// AutoLevels group for DataSource3, with the same ten leaves in the same order as
                /// DataSource2.AutoLevels.
                /// </summary>
                public static class AutoLevels
                {
                    /// <summary>
                    /// Group key. Code that builds leaf keys by appending "." plus a leaf name to
                    /// this value gets the same strings as the leaf constants below.
                    /// </summary>
                    public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Enable leaf. Writing DataSource3.AutoLevels.Enable.AsString and writing the
                    /// literal text give equal strings.
                    /// </summary>
                    public static class Enable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.Enable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// FullAverageModeEnable leaf for DataSource3.
                    /// </summary>
                    public static class FullAverageModeEnable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.FullAverageModeEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper setpoint key for DataSource3. As with DataSource2, no relation to the
                    /// lower setpoint is kept in this code.
                    /// </summary>
                    public static class UpperSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.UpperSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Lower setpoint key for DataSource3.
                    /// </summary>
                    public static class LowerSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.LowerSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper Cdf bound key for DataSource3.
                    /// </summary>
                    public static class CdfUpperBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.CdfUpperBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Lower Cdf bound key for DataSource3.
                    /// </summary>
                    public static class CdfLowerBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.CdfLowerBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels contrast key for DataSource3, apart from LUT.DigitalContrast.
                    /// </summary>
                    public static class Contrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.Contrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels brightness key for DataSource3.
                    /// </summary>
                    public static class Brightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.Brightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Inside AutoLevels, a bare reference to Gain binds to this nested class
                    /// before the outer DataSource3.Gain, because C# looks up the innermost scope
                    /// first.
                    /// </summary>
                    public static class Gain
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.Gain";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Same scoping rule as Gain: within AutoLevels, a bare Offset means this
                    /// class, and the source-level key needs DataSource3.Offset.
                    /// </summary>
                    public static class Offset
                    {
                        public const string AsString = "Instrument.DataSources.DataSource3.AutoLevels.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// Direct GrabFrame key for DataSource3.
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Direct CompleteFrame key for DataSource3.
                /// </summary>
                public static class CompleteFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.CompleteFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Like ColorSemQuadSettings, this leaf exists only under DataSource3 and
                /// DataSource4 in this tree.
                /// </summary>
                public static class MixParameters
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.MixParameters";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// StartableHint key for DataSource3.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// SmartGrabFrame key for DataSource3. Only DataSource2, 3 and 4 declare this leaf
                /// here.
                /// </summary>
                public static class SmartGrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource3.SmartGrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// Key tree for DataSource4. It mirrors DataSource3 name for name, so replacing
            /// "DataSource3" with "DataSource4" in any DataSource3 key gives the matching key here.
            /// </summary>
            public static class DataSource4
            {
                /// <summary>
                /// Root key for DataSource4.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource4";

                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// ColorSemQuadSettings for DataSource4, the second and last source in this tree
                /// that has it.
                /// </summary>
                public static class ColorSemQuadSettings
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.ColorSemQuadSettings";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// ImageSource key for DataSource4.
                /// </summary>
                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Source-level Gain for DataSource4, distinct from DataSource4.AutoLevels.Gain.
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Source-level Offset for DataSource4.
                /// </summary>
                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Filter key for DataSource4, with its three sibling presets following.
                /// </summary>
                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Full-frame preset key for DataSource4.
                /// </summary>
                public static class FilterPresetFullFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.FilterPresetFullFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Reduced-area preset key for DataSource4.
                /// </summary>
                public static class FilterPresetReducedArea
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.FilterPresetReducedArea";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Real-time-monitor preset key for DataSource4.
                /// </summary>
                public static class FilterPresetRealTimeMonitor
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.FilterPresetRealTimeMonitor";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource4, holding the same three Digital leaves.
                /// </summary>
                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Its key differs from DataSource3's DigitalContrast by the single character
                    /// in the source segment: "...DataSource4.LUT.DigitalContrast".
                    /// </summary>
                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// AutoLevels group for DataSource4, with the same ten leaves as DataSource3.
                /// </summary>
                public static class AutoLevels
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Enable leaf for DataSource4. Each source's Enable is its own key, so
                    /// enabling one source's AutoLevels through these names touches no other
                    /// source's key.
                    /// </summary>
                    public static class Enable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.Enable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class FullAverageModeEnable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.FullAverageModeEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper setpoint key for DataSource4.
                    /// </summary>
                    public static class UpperSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.UpperSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LowerSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.LowerSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper Cdf bound key for DataSource4.
                    /// </summary>
                    public static class CdfUpperBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.CdfUpperBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CdfLowerBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.CdfLowerBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Contrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.Contrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Brightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.Brightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels gain key for DataSource4.
                    /// </summary>
                    public static class Gain
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.Gain";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Offset
                    {
                        public const string AsString = "Instrument.DataSources.DataSource4.AutoLevels.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// GrabFrame key for DataSource4.
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class CompleteFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.CompleteFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// MixParameters key for DataSource4.
                /// </summary>
                public static class MixParameters
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.MixParameters";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// SmartGrabFrame key for DataSource4.
                /// </summary>
                public static class SmartGrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource4.SmartGrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// A smaller key tree with only ImageSource, Gain, Offset and StartableHint. It has no
            /// Filter, LUT, AutoLevels or GrabFrame keys, so code written against the larger
            /// sources cannot name those here.
            /// </summary>
            public static class DataSourceElstarICC
            {
                /// <summary>
                /// Root key; the class name goes into the path unchanged:
                /// "Instrument.DataSources.DataSourceElstarICC".
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSourceElstarICC";

                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// ImageSource key under DataSourceElstarICC.
                /// </summary>
                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSourceElstarICC.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Gain key under DataSourceElstarICC. No AutoLevels group exists here, so this is
                /// the only Gain for this source.
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSourceElstarICC.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSourceElstarICC.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// StartableHint key under DataSourceElstarICC.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSourceElstarICC.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// A leaf directly under DataSources, with no children and a key only three segments
            /// long.
            /// </summary>
            public static class FastAcquireImage
            {
                public const string AsString = "Instrument.DataSources.FastAcquireImage";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// Key tree for DataSource13: Filter, Gain, ImageSource, LUT, Offset, StartableHint and
            /// GrabFrame. Children are declared in a different order from DataSource3, which does
            /// not affect any key, since each key is a fixed string.
            /// </summary>
            public static class DataSource13
            {
                /// <summary>
                /// Root key for DataSource13.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource13";

                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// Filter key for DataSource13. Unlike DataSource3 to 6, this source has no filter
                /// preset keys.
                /// </summary>
                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// ImageSource key for DataSource13.
                /// </summary>
                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource13, with the same three Digital leaves as the other LUT
                /// groups.
                /// </summary>
                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Brightness LUT leaf for DataSource13.
                    /// </summary>
                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource13.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource13.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource13.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// StartableHint key for DataSource13.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// GrabFrame key for DataSource13. There is no CompleteFrame or AutoLevels key
                /// under this source.
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource13.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// Key tree for DataSource14, with the same seven direct children as DataSource13.
            /// </summary>
            public static class DataSource14
            {
                /// <summary>
                /// Root key for DataSource14.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource14";

                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// Filter key for DataSource14.
                /// </summary>
                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource14.
                /// </summary>
                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource14.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Contrast LUT leaf for DataSource14.
                    /// </summary>
                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource14.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource14.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// GrabFrame key for DataSource14.
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource14.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// Key tree for DataSource15, with the same shape as DataSource13 and 14.
            /// </summary>
            public static class DataSource15
            {
                /// <summary>
                /// Root key for DataSource15.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource15";

                public static string ToString()
                {
                    return AsString;
                }

                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Source-level Gain key for DataSource15.
                /// </summary>
                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource15.
                /// </summary>
                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource15.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource15.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Gamma LUT leaf for DataSource15.
                    /// </summary>
                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource15.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// GrabFrame key for DataSource15.
                /// </summary>
                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource15.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// Key tree for DataSource16, the last of the four sources shaped like DataSource13.
            /// </summary>
            public static class DataSource16
            {
                /// <summary>
                /// Root key for DataSource16.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource16";

                public static string ToString()
                {
                    return AsString;
                }

                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// ImageSource key for DataSource16.
                /// </summary>
                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Brightness LUT leaf for DataSource16.
                    /// </summary>
                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource16.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource16.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource16.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// StartableHint key for DataSource16.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource16.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            /// <summary>
            /// A leaf directly under DataSources. It is not tied to a single source, unlike each
            /// per-source SmartGrabFrame key.
            /// </summary>
            public static class MultipleSmartGrabFrame
            {
                public const string AsString = "Instrument.DataSources.MultipleSmartGrabFrame";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// A leaf directly under DataSources.
            /// </summary>
            public static class AlternateBeamScan
            {
                public const string AsString = "Instrument.DataSources.AlternateBeamScan";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// Another leaf directly under DataSources. Its key shares words with
            /// AlternateBeamScan, but the two strings are different keys.
            /// </summary>
            public static class IsBeamScanAlternating
            {
                public const string AsString = "Instrument.DataSources.IsBeamScanAlternating";

                public static string ToString()
                {
                    return AsString;
                }
            }

            /// <summary>
            /// Key tree for DataSource5. It has the DataSource3 set minus ColorSemQuadSettings,
            /// MixParameters and SmartGrabFrame, keeping the filter presets, LUT, full AutoLevels,
            /// GrabFrame, CompleteFrame and StartableHint.
            /// </summary>
            public static class DataSource5
            {
                /// <summary>
                /// Root key for DataSource5.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource5";

                public static string ToString()
                {
                    return AsString;
                }

                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Filter key for DataSource5.
                /// </summary>
                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Full-frame preset key for DataSource5.
                /// </summary>
                public static class FilterPresetFullFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.FilterPresetFullFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class FilterPresetReducedArea
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.FilterPresetReducedArea";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class FilterPresetRealTimeMonitor
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.FilterPresetRealTimeMonitor";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource5.
                /// </summary>
                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                /// <summary>
                /// AutoLevels group for DataSource5, with the same ten leaves as DataSource2, 3 and
                /// 4.
                /// </summary>
                public static class AutoLevels
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static class Enable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.Enable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class FullAverageModeEnable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.FullAverageModeEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper setpoint key for DataSource5.
                    /// </summary>
                    public static class UpperSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.UpperSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LowerSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.LowerSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper Cdf bound key for DataSource5.
                    /// </summary>
                    public static class CdfUpperBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.CdfUpperBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CdfLowerBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.CdfLowerBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Contrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.Contrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Brightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.Brightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class Gain
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.Gain";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels offset key for DataSource5.
                    /// </summary>
                    public static class Offset
                    {
                        public const string AsString = "Instrument.DataSources.DataSource5.AutoLevels.Offset";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static class GrabFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.GrabFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// CompleteFrame key for DataSource5.
                /// </summary>
                public static class CompleteFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.CompleteFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// StartableHint key for DataSource5.
                /// </summary>
                public static class StartableHint
                {
                    public const string AsString = "Instrument.DataSources.DataSource5.StartableHint";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }

            public static partial class DataSource6
            {
                /// <summary>
                /// Root key for DataSource6. Every key nested in this partial class starts with it.
                /// </summary>
                public const string AsString = "Instrument.DataSources.DataSource6";

                public static string ToString()
                {
                    return AsString;
                }

                /// <summary>
                /// ImageSource key for DataSource6.
                /// </summary>
                public static class ImageSource
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.ImageSource";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Gain
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.Gain";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class Offset
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.Offset";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// Filter key for DataSource6, followed by the same three sibling presets as
                /// DataSource3 to 5.
                /// </summary>
                public static class Filter
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.Filter";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class FilterPresetFullFrame
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.FilterPresetFullFrame";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class FilterPresetReducedArea
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.FilterPresetReducedArea";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static class FilterPresetRealTimeMonitor
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.FilterPresetRealTimeMonitor";

                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                /// <summary>
                /// LUT group for DataSource6.
                /// </summary>
                public static class LUT
                {
                    public const string AsString = "Instrument.DataSources.DataSource6.LUT";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static class DigitalBrightness
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.LUT.DigitalBrightness";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalContrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.LUT.DigitalContrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class DigitalGamma
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.LUT.DigitalGamma";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static partial class AutoLevels
                {
                    /// <summary>
                    /// Group key for DataSource6's AutoLevels. The leaves declared here run from
                    /// Enable through Brightness, in the same order as the other AutoLevels groups.
                    /// </summary>
                    public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels";

                    public static string ToString()
                    {
                        return AsString;
                    }

                    /// <summary>
                    /// Enable leaf for DataSource6.
                    /// </summary>
                    public static class Enable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.Enable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class FullAverageModeEnable
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.FullAverageModeEnable";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper setpoint key for DataSource6.
                    /// </summary>
                    public static class UpperSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.UpperSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class LowerSetpoint
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.LowerSetpoint";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// Upper Cdf bound key for DataSource6.
                    /// </summary>
                    public static class CdfUpperBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.CdfUpperBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static class CdfLowerBound
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.CdfLowerBound";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    /// <summary>
                    /// AutoLevels contrast key for DataSource6.
                    /// </summary>
                    public static class Contrast
                    {
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.Contrast";

                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class Brightness
                    {
                        /// <summary>
                        /// Brightness key for DataSource6's AutoLevels, declared in a partial
                        /// class. It follows the same path rule as every other key:
                        /// "...DataSource6.AutoLevels" plus ".Brightness".
                        /// </summary>
                        public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.Brightness";
                    }
                }
            }
        }
    }
}
