/*
 * Declares constant path strings for STEM3PLUS_SSFE_AnnularCustom3 and its nested Gain, Offset and
 * Segments classes, with Segments holding BF, DF1 to DF4 and HA1 to HA6. Each class repeats one
 * shape: a const AsString and a parameterless static ToString that returns it. The fourteen child
 * literals all start with the detector's own path, and the eleven segment literals also share the
 * Segments path. No state or call order is involved.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class STEM3PLUS_SSFE_AnnularCustom3
            {
                /// <summary>
                /// This is the base text for the file; the detector name appears here once and
                /// again in every child literal.
                /// </summary>
                public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3";
                /// <summary>
                /// It returns the constant itself, so comparing the result with AsString by value
                /// always succeeds.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// Offset appears under many detectors; the "AnnularCustom3" part of this text
                    /// is what keeps it apart.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Segments
                {
                    /// <summary>
                    /// Segments.AsString is the detector path with ".Segments" appended.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    public static partial class BF
                    {
                        /// <summary>
                        /// BF is not numbered, unlike the DF and HA segments that follow.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.BF";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.DF1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.DF2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF3
                    {
                        /// <summary>
                        /// DF3's text ends in "Segments.DF3". Adding a segment means adding a class
                        /// and a matching literal by hand.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.DF3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.DF4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA1
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.HA1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.HA2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA3
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.HA3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA4
                    {
                        /// <summary>
                        /// Because AsString is const, HA4's value can be used in attribute
                        /// arguments.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.HA4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA5
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.HA5";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA6
                    {
                        /// <summary>
                        /// This is the last literal in the file; its full form is the detector
                        /// path, then ".Segments", then ".HA6".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AnnularCustom3.Segments.HA6";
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
