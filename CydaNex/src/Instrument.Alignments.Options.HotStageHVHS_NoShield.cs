/*
 * Declares the HotStageHVHS_NoShield branch of Instrument.Alignments.Options with the same group
 * and leaf names as HotStageHVHS_EBSD and HotStageHVHS_TopDown. Each nested static class holds a
 * const AsString with its dotted path and a static ToString returning it. Sixteen strings are
 * defined: one for the branch, three for groups, nine for leaves under the groups and three for
 * flat entries. Every path differs from its EBSD and TopDown counterpart only in the fourth
 * segment.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Options
            {
                public static partial class HotStageHVHS_NoShield
                {
                    /// <summary>
                    /// A block copied from a sibling branch compiles unchanged, since the class
                    /// names match. However, each of its literals must have "_EBSD" or "_TopDown"
                    /// changed to "_NoShield", because the compiler does not check string contents.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield";
                    public static string ToString() => AsString;

                    public static partial class RampLimitation
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.RampLimitation";
                        public static string ToString() => AsString;

                        public static partial class TemperatureRampLimit
                        {
                            /// <summary>
                            /// nameof(TemperatureRampLimit) would give only "TemperatureRampLimit",
                            /// a name shared by three branches. AsString carries the full path,
                            /// ...HotStageHVHS_NoShield.RampLimitation.TemperatureRampLimit, which
                            /// distinguishes them.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.RampLimitation.TemperatureRampLimit";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class TemperatureLimitation
                    {
                        /// <summary>
                        /// This group path is five segments long, and each of the four leaves below
                        /// adds one more, for example
                        /// ...TemperatureLimitation.TemperatureVentLimit.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.TemperatureLimitation";
                        public static string ToString() => AsString;

                        public static partial class TemperatureMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.TemperatureLimitation.TemperatureMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class TemperatureAirMaxLimit
                        {
                            /// <summary>
                            /// TemperatureAirMaxLimit is not nested in TemperatureMaxLimit. Both
                            /// are leaves of TemperatureLimitation, and the Air text is part of the
                            /// segment.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.TemperatureLimitation.TemperatureAirMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class TemperatureVentLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.TemperatureLimitation.TemperatureVentLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class IncompatibleDetectorTemperatureLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.TemperatureLimitation.IncompatibleDetectorTemperatureLimit";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class OtherLimitation
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.OtherLimitation";
                        public static string ToString() => AsString;

                        public static partial class HeatingCurrentMaxLimit
                        {
                            /// <summary>
                            /// HeatingCurrentMaxLimit and HeatingVoltageMaxLimit sit under
                            /// OtherLimitation, not TemperatureLimitation, so their fifth segment
                            /// is "OtherLimitation".
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.OtherLimitation.HeatingCurrentMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class HeatingVoltageMaxLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.OtherLimitation.HeatingVoltageMaxLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class IncompatibleDetectorPowerLimit
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.OtherLimitation.IncompatibleDetectorPowerLimit";
                            public static string ToString() => AsString;
                        }
                        public static partial class SampleBiasLimits
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.OtherLimitation.SampleBiasLimits";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class RC
                    {
                        /// <summary>
                        /// The two-letter name is kept as is, and the value ends
                        /// "HotStageHVHS_NoShield.RC". An ordinal comparison against "...Rc" would
                        /// fail.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.RC";
                        public static string ToString() => AsString;
                    }
                    public static partial class RCLowTemp
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.RCLowTemp";
                        public static string ToString() => AsString;
                    }
                    public static partial class CalibrationRCOffset
                    {
                        /// <summary>
                        /// This value ends "HotStageHVHS_NoShield.CalibrationRCOffset", which keeps
                        /// it distinct from the same-named entries in the other hot-stage branches.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS_NoShield.CalibrationRCOffset";
                        public static string ToString() => AsString;
                    }
                }
            }
        }
    }
}
