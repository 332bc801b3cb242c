/*
 * Gives PatterningSettings a const dotted path under Instrument.Patterning and a static ToString
 * that returns that same constant.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Patterning
        {
            public static partial class PatterningSettings
            {
                public const string AsString = "Instrument.Patterning.PatterningSettings";
                public static string ToString()
                {
                    return AsString;
                }
            }
        }
    }
}
