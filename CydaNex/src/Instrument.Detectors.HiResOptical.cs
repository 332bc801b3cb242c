/*
 * Lists the constant path strings for HiResOptical and nine child settings, running from gain,
 * offset and frame rate through exposure and colour correction. Each child is a static class with
 * a const AsString equal to its dotted path from Instrument and a static ToString that returns
 * that constant. The types hold no mutable state, so call order does not matter.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class HiResOptical
            {
                /// <summary>
                /// This is the parent path; every child literal below begins with this exact text
                /// followed by a dot.
                /// </summary>
                public const string AsString = "Instrument.Detectors.HiResOptical";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class Gain
                {
                    public const string AsString = "Instrument.Detectors.HiResOptical.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    public const string AsString = "Instrument.Detectors.HiResOptical.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class FrameRate
                {
                    /// <summary>
                    /// Example: HiResOptical.FrameRate.AsString is
                    /// "Instrument.Detectors.HiResOptical.FrameRate", the parent path plus
                    /// ".FrameRate".
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.HiResOptical.FrameRate";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class ExposureTime
                {
                    public const string AsString = "Instrument.Detectors.HiResOptical.ExposureTime";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class AutoExposureTime
                {
                    /// <summary>
                    /// AutoExposureTime is its own class, not nested in ExposureTime, so its path
                    /// sits directly under HiResOptical.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.HiResOptical.AutoExposureTime";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class AutoColorCorrection
                {
                    /// <summary>
                    /// Likewise, AutoColorCorrection is a sibling of the three per-channel classes
                    /// that follow, not their parent.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.HiResOptical.AutoColorCorrection";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class ColorCorrectionRed
                {
                    /// <summary>
                    /// Red, Green and Blue each get a separate constant, and the three differ only
                    /// in the final segment.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.HiResOptical.ColorCorrectionRed";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class ColorCorrectionGreen
                {
                    public const string AsString = "Instrument.Detectors.HiResOptical.ColorCorrectionGreen";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class ColorCorrectionBlue
                {
                    /// <summary>
                    /// Being const, a new value here reaches code in other assemblies only after
                    /// that code is recompiled.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.HiResOptical.ColorCorrectionBlue";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
