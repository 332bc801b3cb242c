/*
 * Gives the Patterning class its own const path, "Instrument.Patterning", which every Patterning
 * literal shown begins with.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Patterning
        {
            public const string AsString = "Instrument.Patterning";
            public static string ToString()
            {
                return AsString;
            }
        }
    }
}
