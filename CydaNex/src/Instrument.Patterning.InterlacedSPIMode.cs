/*
 * Declares constant path strings for InterlacedSPIMode under Instrument.Patterning, its Control
 * class with a nested ControlHint, and PatterningTime. Each class stores its dotted path in a
 * const AsString and returns it from a static ToString.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Patterning
        {
            public static partial class InterlacedSPIMode
            {
                public const string AsString = "Instrument.Patterning.InterlacedSPIMode";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Control
                {
                    /// <summary>
                    /// Control is a path of its own and also the parent of ControlHint, so the
                    /// hint's text extends this one.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.InterlacedSPIMode.Control";
                    public static string ToString()
                    {
                        return AsString;
                    }

                    public static partial class ControlHint
                    {
                        /// <summary>
                        /// Example: the hint path is
                        /// "Instrument.Patterning.InterlacedSPIMode.Control.ControlHint", four dots
                        /// deep.
                        /// </summary>
                        public const string AsString = "Instrument.Patterning.InterlacedSPIMode.Control.ControlHint";
                        public static string ToString()
                        {
                            return AsString;
                        }
                    }
                }

                public static partial class PatterningTime
                {
                    /// <summary>
                    /// PatterningTime is a direct child of InterlacedSPIMode, not of Control.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.InterlacedSPIMode.PatterningTime";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
