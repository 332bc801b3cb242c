/*
 * Supplies the dotted path constants for STEM3PLUS_SSFE_AnnularCustom4, its Gain and Offset
 * settings, and the eleven segment classes BF, DF1 to DF4 and HA1 to HA6 grouped under Segments.
 * Each class exposes its path twice, as the const AsString and through a static ToString that
 * returns that field. Because the strings are literals, the class nesting and the text of each
 * path must be kept in step by hand.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class STEM3PLUS_SSFE_AnnularCustom4
            {
                /// <summary>
                /// This is the root of the fifteen literals in the file; every other one begins
                /// with this exact text and a dot.
                /// </summary>
                public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4";
                /// <summary>
                /// Calling STEM3PLUS_SSFE_AnnularCustom4.ToString() runs this static method rather
                /// than any object-level one.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// Gain is a direct child, so its path sits one step below the detector and
                    /// ends in "AnnularCustom4.Gain".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Segments
                {
                    /// <summary>
                    /// Segments both names a path and holds the segment classes, and its own
                    /// ToString returns only the group path.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    public static partial class BF
                    {
                        /// <summary>
                        /// Example: BF.ToString() returns the Segments path with ".BF" added.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.BF";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.DF1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.DF2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF3
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.DF3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF4
                    {
                        /// <summary>
                        /// DF4 is the last DF class; the HA classes that follow are numbered
                        /// separately, starting again at 1.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.DF4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.HA1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.HA2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA3
                    {
                        /// <summary>
                        /// Since AsString is const, a dependent assembly keeps the compiled-in HA3
                        /// text until it is rebuilt.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.HA3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.HA4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA5
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.HA5";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA6
                    {
                        /// <summary>
                        /// HA6 is the final class; the segment set here uses the same eleven names
                        /// as AngularCustom and AnnularCustom1 to AnnularCustom3.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom4.Segments.HA6";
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
