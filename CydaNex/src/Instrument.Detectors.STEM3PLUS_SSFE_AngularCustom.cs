/*
 * Declares the constant path strings for STEM3PLUS_SSFE_AngularCustom, its Gain and Offset
 * settings, and a Segments group holding eleven segment classes: BF, DF1 to DF4 and HA1 to HA6.
 * Every class here pairs a const AsString, equal to its dotted path from Instrument, with a static
 * ToString that returns it. Segments nests one level deeper than Gain and Offset, so the segment
 * paths carry an extra ".Segments" step. Nothing holds state, so no call order is needed.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class STEM3PLUS_SSFE_AngularCustom
            {
                /// <summary>
                /// This is the root path for the detector; all fourteen literals below start with
                /// it.
                /// </summary>
                public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom";
                /// <summary>
                /// Called through the type name, this static method is what runs, so
                /// STEM3PLUS_SSFE_AngularCustom.ToString() returns the constant above.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// This Gain is a different type from the Gain classes of other detectors; its
                    /// string differs by the detector prefix.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Segments
                {
                    /// <summary>
                    /// Segments has a path of its own as well as being the parent of the segment
                    /// classes, so the group itself can be named.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments";
                    public static string ToString()
                    {
                        return AsString;
                    }
                    
                    public static partial class BF
                    {
                        /// <summary>
                        /// Example: Segments.BF.AsString is
                        /// "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.BF", the
                        /// Segments path plus ".BF".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.BF";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF1
                    {
                        /// <summary>
                        /// DF1 to DF4 differ only in the trailing digit. Each is a separate class,
                        /// so another DF segment would need its own class and literal.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.DF1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.DF2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF3
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.DF3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class DF4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.DF4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA1
                    {
                        /// <summary>
                        /// HA1 to HA6 follow the same rule, and the AnnularCustom files repeat this
                        /// segment set under their own prefixes.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.HA1";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.HA2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA3
                    {
                        /// <summary>
                        /// HA3 sits between HA2 and HA4 only in declaration order; nothing here
                        /// depends on that order.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.HA3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.HA4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA5
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.HA5";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA6
                    {
                        /// <summary>
                        /// As with the rest, the const value is embedded in compiled callers, so a
                        /// change reaches other assemblies only after a rebuild.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_AngularCustom.Segments.HA6";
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
