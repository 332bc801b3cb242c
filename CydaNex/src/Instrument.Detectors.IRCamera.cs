/*
 * Defines the path strings for IRCamera and its Gain and Offset children; each class exposes its
 * path as a const and through a static ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class IRCamera
            {
                /// <summary>
                /// The returned text is fixed at compile time, for example
                /// "Instrument.Detectors.IRCamera".
                /// </summary>
                public const string AsString = "Instrument.Detectors.IRCamera";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.IRCamera.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// The child path is the parent literal plus ".Offset", so update both together
                    /// on a rename.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.IRCamera.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
