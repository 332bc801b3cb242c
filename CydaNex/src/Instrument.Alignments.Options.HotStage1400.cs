/*
 * Names the HotStage1400 settings under Instrument.Alignments.Options as nested static classes.
 * Each class's const AsString holds the setting's full dotted path, and a static ToString returns
 * the same constant. Below HotStage1400 sit a RampLimitation group with one leaf, an AutoBias
 * group with six leaves, twelve flat RC-prefixed entries and CalibrationRCOffset. Options is
 * declared partial in several places, so these classes join the same Options type as the
 * HotStageHVHS branches.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Options
            {
                public static partial class HotStage1400
                {
                    public static partial class RampLimitation
                    {
                        public static partial class TemperatureRampLimitAboveHighThreshold
                        {
                            /// <summary>
                            /// Six segments deep:
                            /// "Instrument.Alignments.Options.HotStage1400.RampLimitation.TemperatureRampLimitAboveHighThreshold".
                            /// This RampLimitation is a different type from
                            /// HotStageHVHS_EBSD.RampLimitation because the enclosing classes
                            /// differ.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RampLimitation.TemperatureRampLimitAboveHighThreshold";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class AutoBias
                    {
                        /// <summary>
                        /// AutoBias has its own path and is the prefix of all six children. Each
                        /// child's value is this value plus a dot and the child's name.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias";
                        public static string ToString() => AsString;

                        public static partial class RangeSwitchThreshold
                        {
                            /// <summary>
                            /// RangeSwitchThreshold and RangeSwitchHysteresis are siblings; neither
                            /// nests in the other, so both end one segment after AutoBias.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias.RangeSwitchThreshold";
                            public static string ToString() => AsString;
                        }
                        public static partial class RangeSwitchHysteresis
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias.RangeSwitchHysteresis";
                            public static string ToString() => AsString;
                        }
                        public static partial class LowerTemperatureSampleBias
                        {
                            /// <summary>
                            /// The four bias entries combine Lower or Higher with Sample or Shield.
                            /// Each literal spells both words in class-name order, for example
                            /// ...AutoBias.HigherTemperatureShieldBias.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias.LowerTemperatureSampleBias";
                            public static string ToString() => AsString;
                        }
                        public static partial class LowerTemperatureShieldBias
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias.LowerTemperatureShieldBias";
                            public static string ToString() => AsString;
                        }
                        public static partial class HigherTemperatureSampleBias
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias.HigherTemperatureSampleBias";
                            public static string ToString() => AsString;
                        }
                        public static partial class HigherTemperatureShieldBias
                        {
                            public const string AsString = @"Instrument.Alignments.Options.HotStage1400.AutoBias.HigherTemperatureShieldBias";
                            public static string ToString() => AsString;
                        }
                    }

                    public static partial class RCA0
                    {
                        /// <summary>
                        /// RCA0 through RCD2 follow one pattern: a letter A to D, then a digit 0 to
                        /// 2. That gives twelve classes that are direct children of HotStage1400,
                        /// so each path has five segments, for example
                        /// "Instrument.Alignments.Options.HotStage1400.RCC1".
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCA0";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCA1
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCA1";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCA2
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCA2";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCB0
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCB0";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCB1
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCB1";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCB2
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCB2";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCC0
                    {
                        /// <summary>
                        /// Adding another entry in this pattern means adding a new nested class
                        /// whose literal ends in its own name. Declaring RCC0 a second time, even
                        /// in a separate partial declaration of HotStage1400, is a duplicate-member
                        /// compile error.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCC0";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCC1
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCC1";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCC2
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCC2";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCD0
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCD0";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCD1
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCD1";
                        public static string ToString() => AsString;
                    }

                    public static partial class RCD2
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.RCD2";
                        public static string ToString() => AsString;
                    }

                    public static partial class CalibrationRCOffset
                    {
                        /// <summary>
                        /// CalibrationRCOffset also appears under HotStageHVHS_EBSD,
                        /// HotStageHVHS_NoShield and HotStageHVHS_TopDown. Only the hot-stage
                        /// segment tells these strings apart, so it must be right in each.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStage1400.CalibrationRCOffset";
                        public static string ToString() => AsString;
                    }
                }
            }
        }
    }
}
