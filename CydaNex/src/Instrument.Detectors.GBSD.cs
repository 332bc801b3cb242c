/*
 * Supplies the fixed path strings for GBSD and its EnhancedContrast, Gain, Mode and Offset
 * children. Every class here exposes the string two ways, as the const AsString and as a static
 * ToString that just returns it, and both give identical text.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class GBSD
            {
                /// <summary>
                /// Changing this literal does not change the child strings below, because each one
                /// stores its full path separately.
                /// </summary>
                public const string AsString = "Instrument.Detectors.GBSD";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class EnhancedContrast
                {
                    /// <summary>
                    /// Example: Instrument.Detectors.GBSD.EnhancedContrast.ToString() yields
                    /// exactly "Instrument.Detectors.GBSD.EnhancedContrast".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.GBSD.EnhancedContrast";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.GBSD.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Mode
                {
                    /// <summary>
                    /// Mode and Offset follow the same rule: the text equals the class's nesting
                    /// path below CydaNex, separated by dots.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.GBSD.Mode";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.GBSD.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
