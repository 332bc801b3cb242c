/*
 * Defines the dotted path strings for SlicerCamera and its Offset and Gain settings; each class
 * returns its const from a static ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class SlicerCamera
            {
                /// <summary>
                /// The child literals below begin with this exact text followed by a dot.
                /// </summary>
                public const string AsString = "Instrument.Detectors.SlicerCamera";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// Offset is declared before Gain here, but declaration order affects neither
                    /// string.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.SlicerCamera.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.SlicerCamera.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
