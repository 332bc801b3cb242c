/*
 * Declares path constants for the six segment classes HA1 to HA6 under
 * STEM3PLUS_SSFE_HAADF.Segments. In this file the detector and Segments classes declare no members
 * of their own and serve only as nesting, so the six HA classes carry the strings. Each pairs a
 * const AsString with a static ToString that returns it.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class STEM3PLUS_SSFE_HAADF
            {
                public static partial class Segments
                {
                    public static partial class HA1
                    {
                        /// <summary>
                        /// Example: STEM3PLUS_SSFE_HAADF.Segments.HA1.AsString is
                        /// "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA1".
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA1";
                        /// <summary>
                        /// Called on the type, this returns the constant above with no allocation
                        /// or lookup.
                        /// </summary>
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA2
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA2";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA3
                    {
                        /// <summary>
                        /// This Segments class nests HA classes only, HA1 through HA6.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA3";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA4
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA4";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA5
                    {
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA5";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }

                    public static partial class HA6
                    {
                        /// <summary>
                        /// As a const, HA6's text is compiled into callers, so a change needs the
                        /// dependent assemblies rebuilt.
                        /// </summary>
                        public const string AsString = "Instrument.Detectors.STEM3PLUS_SSFE_HAADF.Segments.HA6";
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
