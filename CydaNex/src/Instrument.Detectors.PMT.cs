/*
 * Holds the constant path strings for PMT and its Gain and Offset settings, each readable as
 * AsString or through a static ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class PMT
            {
                /// <summary>
                /// A const string can be used in switch labels and attributes, which the ToString
                /// result cannot.
                /// </summary>
                public const string AsString = "Instrument.Detectors.PMT";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// Example: PMT.Gain.ToString() gives "Instrument.Detectors.PMT.Gain".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.PMT.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.PMT.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
