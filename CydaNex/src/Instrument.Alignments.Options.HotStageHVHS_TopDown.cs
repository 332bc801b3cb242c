/*
 * Declares the HotStageHVHS_TopDown branch of Instrument.Alignments.Options as nested static
 * classes, each carrying a const AsString equal to its dotted path and a static ToString that
 * returns it. Ramp, temperature and other limit groups nest their leaves one level deeper, while
 * RC, RCLowTemp and CalibrationRCOffset hang directly off the branch. No code runs beyond
 * returning constants, so the one rule to keep is that each literal matches its nesting.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Options
            {
                public static partial class HotStageHVHS_TopDown
                {
                    /// <summary>
                    /// Only this fourth segment separates the TopDown paths from their
                    /// counterparts. For example,
                    /// "Instrument.Alignments.Options.HotStageHVHS_TopDown.OtherLimitation.HeatingVoltageMaxLimit"
                    /// differs from the _NoShield path only there.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown";
                    public static string ToString() => AsString;

                    public static partial class RampLimitation
                    {
                        /// <summary>
                        /// RampLimitation.AsString is a compile-time constant, so
                        /// RampLimitation.AsString + ".TemperatureRampLimit" is one too, and it
                        /// equals the leaf's value below.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.RampLimitation";
                        public static string ToString() => AsString;

                        public static partial class TemperatureRampLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.RampLimitation.TemperatureRampLimit";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class TemperatureLimitation
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.TemperatureLimitation";
                        public static string ToString() => AsString;

                        public static partial class TemperatureMaxLimit
                        {
                            /// <summary>
                            /// The value is
                            /// ...HotStageHVHS_TopDown.TemperatureLimitation.TemperatureMaxLimit,
                            /// six segments in all.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.TemperatureLimitation.TemperatureMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class TemperatureAirMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.TemperatureLimitation.TemperatureAirMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class TemperatureVentLimit
                        {
                            /// <summary>
                            /// TemperatureVentLimit is one of four sibling leaves. Their order
                            /// inside the class has no effect on the strings.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.TemperatureLimitation.TemperatureVentLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class IncompatibleDetectorTemperatureLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.TemperatureLimitation.IncompatibleDetectorTemperatureLimit";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class OtherLimitation
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.OtherLimitation";
                        public static string ToString() => AsString;

                        public static partial class HeatingCurrentMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.OtherLimitation.HeatingCurrentMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class HeatingVoltageMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.OtherLimitation.HeatingVoltageMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class IncompatibleDetectorPowerLimit
                        {
                            /// <summary>
                            /// IncompatibleDetectorPowerLimit here and
                            /// IncompatibleDetectorTemperatureLimit in TemperatureLimitation differ
                            /// in both the group segment and the leaf segment.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.OtherLimitation.IncompatibleDetectorPowerLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class SampleBiasLimits
                        {
                            /// <summary>
                            /// The last leaf of OtherLimitation; its value ends
                            /// "OtherLimitation.SampleBiasLimits".
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.OtherLimitation.SampleBiasLimits";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class RC
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.RC";
                        public static string ToString() => AsString;
                    }
                    public static partial class RCLowTemp
                    {
                        /// <summary>
                        /// RCLowTemp and RC are siblings whose values share the text up to
                        /// "HotStageHVHS_TopDown.RC". A StartsWith check on RC's value would
                        /// therefore also match RCLowTemp's.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.RCLowTemp";
                        public static string ToString() => AsString;
                    }
                    public static partial class CalibrationRCOffset
                    {
                        /// <summary>
                        /// The value ends "HotStageHVHS_TopDown.CalibrationRCOffset". The same leaf
                        /// name under HotStage1400 is also five segments long, so only the branch
                        /// segment tells the two apart.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_TopDown.CalibrationRCOffset";
                        public static string ToString() => AsString;
                    }
                }
            }
        }
    }
}
