/*
 * Provides the fixed path strings for STEM3PLUS_SSFE_AnnularCustom1, with Gain and Offset settings
 * and a Segments class that groups BF, DF1 to DF4 and HA1 to HA6. Each of the fifteen classes
 * declares a const AsString holding its dotted path from Instrument and a static ToString that
 * returns it unchanged. The layout matches AngularCustom's and differs only in the detector part
 * of every path. The classes carry no fields besides these constants, so reading them has no side
 * effects.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class STEM3PLUS_SSFE_AnnularCustom1
            {
                /// <summary>
                /// Every literal below repeats this prefix by hand, so renaming the class means
                /// editing fifteen strings, this one included.
                /// </summary>
                public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1";
                /// <summary>
                /// This is a parameterless static method on a static class:
                /// STEM3PLUS_SSFE_AnnularCustom1.ToString() binds here and returns AsString.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// Example: the Offset path is the detector path plus ".Offset", that is
                    /// "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Offset".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Segments
                {
                    /// <summary>
                    /// The Segments path is itself the prefix of all eleven segment strings nested
                    /// inside it.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    public static partial class BF
                    {
                        /// <summary>
                        /// BF comes first in the group, and its text ends in
                        /// "AnnularCustom1.Segments.BF".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.BF";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.DF1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF2
                    {
                        /// <summary>
                        /// Because DF2's constant is const, it can serve as a switch label, which a
                        /// ToString result cannot.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.DF2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF3
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.DF3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.DF4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.HA1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA2
                    {
                        /// <summary>
                        /// Only the trailing name separates HA2 from its siblings, so each literal
                        /// must keep a distinct final segment to stay unique.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.HA2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA3
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.HA3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.HA4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA5
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.HA5";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA6
                    {
                        /// <summary>
                        /// HA6 closes the group; no segment after HA6 is declared here.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom1.Segments.HA6";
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
