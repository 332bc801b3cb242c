/*
 * Supplies dotted path constants for SICD and its Gain and Offset children, each returned
 * unchanged by a parameterless static ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class SICD
            {
                /// <summary>
                /// The string leaves out the CydaNex namespace and starts at Instrument.
                /// </summary>
                public const string AsString = "Instrument.Detectors.SICD";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.SICD.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// The text is not derived from the nesting, so renaming SICD leaves this
                    /// literal unchanged until it is edited by hand.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.SICD.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
