/*
 * Gives IR2 a const dotted path under Instrument.Detectors and a static ToString that returns that
 * same text.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class IR2
            {
                public const string AsString = "Instrument.Detectors.IR2";
                public static string ToString()
                {
                    return AsString;
                }
            }
        }
    }
}
