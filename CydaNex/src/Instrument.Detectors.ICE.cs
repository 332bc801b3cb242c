/*
 * Provides dotted path constants for ICE and its Converter, Gain, Grid, Offset and Scintillator
 * settings. Each static class keeps the path in a const AsString and returns it unchanged from a
 * parameterless static ToString, so the method and the field always agree.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class ICE
            {
                /// <summary>
                /// ICE.ToString() resolves to this static method, which returns
                /// "Instrument.Detectors.ICE".
                /// </summary>
                public const string AsString = "Instrument.Detectors.ICE";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Converter
                {
                    /// <summary>
                    /// The literal repeats the parent path rather than concatenating ICE.AsString.
                    /// Each string therefore stands on its own, but it must be edited whenever a
                    /// class is renamed.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.ICE.Converter";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.ICE.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Grid
                {
                    public const string AsString = "Instrument.Detectors.ICE.Grid";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.ICE.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Scintillator
                {
                    /// <summary>
                    /// Scintillator also appears under TLD; the two are unrelated types with
                    /// different strings.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.ICE.Scintillator";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
