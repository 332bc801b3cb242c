/*
 * Gives the BSPixDetector class a constant holding its dotted path under Instrument, plus a static
 * ToString that hands back that same constant.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class BSPixDetector
            {
                public const string AsString = "Instrument.Detectors.BSPixDetector";
                public static string ToString()
                {
                    return AsString;
                }
            }
        }
    }
}
