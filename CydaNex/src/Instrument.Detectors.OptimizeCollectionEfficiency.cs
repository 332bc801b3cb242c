/*
 * Gives OptimizeCollectionEfficiency, placed directly under Detectors, a const dotted path and a
 * static ToString that returns it.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class OptimizeCollectionEfficiency
            {
                public const string AsString = "Instrument.Detectors.OptimizeCollectionEfficiency";
                public static string ToString()
                {
                    return AsString;
                }
            }
        }
    }
}
