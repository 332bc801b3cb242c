/*
 * Defines the string constants naming ECD and its four settings: EnhancedContrast, Gain, Mode and
 * Offset. Each class pairs a const AsString with a static ToString that returns it, so the path
 * text can be read either as a constant or through a method call.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class ECD
            {
                /// <summary>
                /// Only the path from Instrument is stored; the CydaNex namespace does not appear
                /// in the text.
                /// </summary>
                public const string AsString = "Instrument.Detectors.ECD";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class EnhancedContrast
                {
                    public const string AsString = "Instrument.Detectors.ECD.EnhancedContrast";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// Gain also exists under other detectors. The ECD prefix keeps this string
                    /// distinct from, say, "Instrument.Detectors.GBSD.Gain".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.ECD.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Mode
                {
                    public const string AsString = "Instrument.Detectors.ECD.Mode";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// A const field can be used in switch cases and attribute arguments, which the
                    /// ToString result cannot.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.ECD.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
