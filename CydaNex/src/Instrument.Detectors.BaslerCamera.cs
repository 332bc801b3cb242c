/*
 * Declares path constants for BaslerCamera and its Gain and ExposureTime children. Each class
 * stores its dotted path from Instrument in AsString and returns it from a parameterless static
 * ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class BaslerCamera
            {
                /// <summary>
                /// Because this is const, the literal is copied into every compiled caller, so a
                /// changed value reaches other assemblies only once they are rebuilt.
                /// </summary>
                public const string AsString = "Instrument.Detectors.BaslerCamera";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// The prefix is typed by hand, not derived from the nesting, so renaming
                    /// BaslerCamera means editing this literal as well.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.BaslerCamera.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class ExposureTime
                {
                    public const string AsString = "Instrument.Detectors.BaslerCamera.ExposureTime";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
