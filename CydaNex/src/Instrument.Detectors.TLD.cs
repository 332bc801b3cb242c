/*
 * Holds the constant path strings for TLD and six settings beneath it: Gain, Mirror, Offset,
 * Scintillator, SuctionTube and StageBias. Each static class keeps its dotted path from Instrument
 * in a const AsString and gives the same text back from a parameterless static ToString. Nothing
 * here keeps state, so the members can be read in any order.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class TLD
            {
                /// <summary>
                /// This is a const, so compiled callers carry the text and need rebuilding if it
                /// changes.
                /// </summary>
                public const string AsString = "Instrument.Detectors.TLD";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.TLD.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Mirror
                {
                    /// <summary>
                    /// Example: TLD.Mirror.ToString() returns "Instrument.Detectors.TLD.Mirror".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.TLD.Mirror";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.TLD.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Scintillator
                {
                    /// <summary>
                    /// This is separate from ICE.Scintillator; the two types share a name but not a
                    /// string.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.TLD.Scintillator";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class SuctionTube
                {
                    public const string AsString = "Instrument.Detectors.TLD.SuctionTube";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class StageBias
                {
                    /// <summary>
                    /// StageBias follows the same pattern, and its literal is the TLD path plus
                    /// ".StageBias".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.TLD.StageBias";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
