/*
 * Gives the HotStageHVHS branch of Instrument.Alignments.Options one const dotted-path string per
 * setting, each in a nested static class with a static ToString returning the same constant. All
 * seven children sit directly under HotStageHVHS, five segments deep.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class Options
            {
                public static partial class HotStageHVHS
                {
                    /// <summary>
                    /// HotStageHVHS is also the start of HotStageHVHS_EBSD and the other suffixed
                    /// branch names, so a StartsWith test on this value alone matches them too.
                    /// Including the trailing dot, "...HotStageHVHS.", selects only this branch.
                    /// </summary>
                    public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS";
                    public static string ToString() => AsString;

                    public static partial class StageCode
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.StageCode";
                        public static string ToString() => AsString;
                    }
                    public static partial class TemperatureAtSensor
                    {
                        /// <summary>
                        /// TemperatureAtSensor and BaseTemperature are unrelated siblings, and
                        /// neither value is a prefix of the other.
                        /// </summary>
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.TemperatureAtSensor";
                        public static string ToString() => AsString;
                    }
                    public static partial class CalibrationInProgress
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.CalibrationInProgress";
                        public static string ToString() => AsString;
                    }
                    public static partial class ControlToSensor
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.ControlToSensor";
                        public static string ToString() => AsString;
                    }
                    public static partial class CommitModel
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.CommitModel";
                        public static string ToString() => AsString;
                    }
                    public static partial class BaseTemperature
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.BaseTemperature";
                        public static string ToString() => AsString;
                    }

                    public static partial class LowVacuumStageConnected
                    {
                        public const string AsString = @"Instrument.Alignments.Options.HotStageHVHS.LowVacuumStageConnected";
                        public static string ToString() => AsString;
                    }
                }
            }
        }
    }
}
