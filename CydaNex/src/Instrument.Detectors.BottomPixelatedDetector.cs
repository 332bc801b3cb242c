/*
 * Holds the dotted path strings for BottomPixelatedDetector and its three child settings: Bias,
 * EnergyThreshold and Temperature. Each nested class repeats one pattern, a const AsString and a
 * static ToString that returns it, so the text can be had from the type with no instance.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class BottomPixelatedDetector
            {
                public const string AsString = "Instrument.Detectors.BottomPixelatedDetector";
                /// <summary>
                /// This static method has object.ToString's signature and hides it. Called as
                /// BottomPixelatedDetector.ToString(), it returns
                /// "Instrument.Detectors.BottomPixelatedDetector".
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Bias
                {
                    public const string AsString = "Instrument.Detectors.BottomPixelatedDetector.Bias";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class EnergyThreshold
                {
                    /// <summary>
                    /// The child string is the parent's AsString plus ".EnergyThreshold"; keep the
                    /// two matched if either class moves.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.BottomPixelatedDetector.EnergyThreshold";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class Temperature
                {
                    public const string AsString = "Instrument.Detectors.BottomPixelatedDetector.Temperature";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
