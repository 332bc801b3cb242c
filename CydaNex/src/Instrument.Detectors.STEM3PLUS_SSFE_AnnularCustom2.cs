/*
 * Holds the dotted path constants for STEM3PLUS_SSFE_AnnularCustom2: the detector itself, its Gain
 * and Offset settings, the Segments group, and the eleven segments BF, DF1 to DF4 and HA1 to HA6
 * inside that group. Every class keeps its path in a const AsString and returns it from a static
 * ToString, so the field and the method give the same text. Paths follow the nesting: detector,
 * then Segments where present, then the segment name, each joined with a dot.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class STEM3PLUS_SSFE_AnnularCustom2
            {
                /// <summary>
                /// Since this is const, callers in other assemblies keep the old text after an edit
                /// until they are recompiled.
                /// </summary>
                public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2";
                /// <summary>
                /// A static class has no instance, so this is called on the type and gives
                /// "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2".
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// Gain belongs directly to the detector, not to Segments, so its path has no
                    /// ".Segments" step.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Segments
                {
                    /// <summary>
                    /// Segments.ToString() returns this group path, which is one dot-segment
                    /// shorter than any segment path below.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    public static partial class BF
                    {
                        /// <summary>
                        /// Worked path: the detector text plus ".Segments" plus ".BF" gives the
                        /// string on this line.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.BF";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.DF1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF2
                    {
                        /// <summary>
                        /// The DF classes are independent; DF2 does not refer to DF1 or share its
                        /// value.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.DF2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF3
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.DF3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.DF4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.HA1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.HA2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA3
                    {
                        /// <summary>
                        /// Code outside the class reaches HA3 as
                        /// STEM3PLUS_SSFE_AnnularCustom2.Segments.HA3.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.HA3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.HA4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA5
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.HA5";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA6
                    {
                        /// <summary>
                        /// Like every literal here, it follows the class nesting without the
                        /// namespace, starting at Instrument.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom2.Segments.HA6";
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
