/*
 * Declares the dotted path constants for NOC and its Gain and Offset settings, each also returned
 * by a static ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class NOC
            {
                /// <summary>
                /// Because AsString is const, dependent assemblies embed this value and need
                /// rebuilding after a change.
                /// </summary>
                public const string AsString = "Instrument.Detectors.NOC";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.NOC.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class Offset
                {
                    /// <summary>
                    /// Offset's string is the NOC path above with ".Offset" appended.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.NOC.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
