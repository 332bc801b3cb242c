/*
 * Declares the settings tree for HotStageHVHS_EBSD under Instrument.Alignments.Options as nested
 * static classes. Each class has a const AsString spelling its dotted path and a static ToString
 * returning it. Its children form three groups, RampLimitation, TemperatureLimitation and
 * OtherLimitation, each with its own path and leaves. There are also flat RC, RCLowTemp and
 * CalibrationRCOffset entries. The same shape is declared under HotStageHVHS_NoShield and
 * HotStageHVHS_TopDown, differing only in the branch segment.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Options
            {
                public static partial class HotStageHVHS_EBSD
                {
                    /// <summary>
                    /// The underscore keeps HotStageHVHS_EBSD a single segment. It is a sibling of
                    /// HotStageHVHS under Options, not a child, so every path below has
                    /// HotStageHVHS_EBSD as its fourth segment.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD";
                    public static string ToString() => AsString;

                    public static partial class RampLimitation
                    {
                        /// <summary>
                        /// Group classes carry their own path as well as nesting their leaves, and
                        /// the group string is a prefix of each leaf's string.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.RampLimitation";
                        public static string ToString() => AsString;

                        public static partial class TemperatureRampLimit
                        {
                            /// <summary>
                            /// Six segments:
                            /// "Instrument.Alignments.Options.HotStageHVHS_EBSD.RampLimitation.TemperatureRampLimit".
                            /// HotStage1400 names its ramp leaf differently, so the two differ even
                            /// past the branch segment.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.RampLimitation.TemperatureRampLimit";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class TemperatureLimitation
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.TemperatureLimitation";
                        public static string ToString() => AsString;

                        public static partial class TemperatureMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.TemperatureLimitation.TemperatureMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class TemperatureAirMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.TemperatureLimitation.TemperatureAirMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class TemperatureVentLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.TemperatureLimitation.TemperatureVentLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class IncompatibleDetectorTemperatureLimit
                        {
                            /// <summary>
                            /// IncompatibleDetectorTemperatureLimit sits under
                            /// TemperatureLimitation, while IncompatibleDetectorPowerLimit sits
                            /// under OtherLimitation. Moving either between groups changes its
                            /// fifth segment, and the literal must be edited to match.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.TemperatureLimitation.IncompatibleDetectorTemperatureLimit";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class OtherLimitation
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.OtherLimitation";
                        public static string ToString() => AsString;

                        public static partial class HeatingCurrentMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.OtherLimitation.HeatingCurrentMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class HeatingVoltageMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.OtherLimitation.HeatingVoltageMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class IncompatibleDetectorPowerLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.OtherLimitation.IncompatibleDetectorPowerLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class SampleBiasLimits
                        {
                            /// <summary>
                            /// SampleBiasLimits belongs to OtherLimitation, giving
                            /// ...HotStageHVHS_EBSD.OtherLimitation.SampleBiasLimits. The plural
                            /// ending is part of the segment.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.OtherLimitation.SampleBiasLimits";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class RC
                    {
                        /// <summary>
                        /// RCLowTemp below is a sibling of RC, not a child, so its value is
                        /// ...HotStageHVHS_EBSD.RCLowTemp rather than ...RC.LowTemp.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.RC";
                        public static string ToString() => AsString;
                    }
                    public static partial class RCLowTemp
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.RCLowTemp";
                        public static string ToString() => AsString;
                    }
                    public static partial class CalibrationRCOffset
                    {
                        /// <summary>
                        /// Same-named entries exist under each hot-stage branch. Here the value
                        /// ends "HotStageHVHS_EBSD.CalibrationRCOffset", which is what keeps it
                        /// apart from the others.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_EBSD.CalibrationRCOffset";
                        public static string ToString() => AsString;
                    }
                }
            }
        }
    }
}
