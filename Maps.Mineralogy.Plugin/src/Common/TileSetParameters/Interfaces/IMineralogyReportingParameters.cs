/*
 * Declares editable reporting metadata for a tile set. It covers project, survey, sample, weight,
 * size fraction and replicate, with change notification and copying from another instance.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
    public interface IMineralogyReportingParameters : INotifyPropertyChanged
    {
        string ProjectName { get; set; }

        string SurveyName { get; set; }
        string SurveyDescription { get; set; }

        string SampleName { get; set; }
        string SampleDescription { get; set; }

        double SampleWeight { get; set; }
        string SizeFraction { get; set; }
        /// <summary>
        /// Unlike SampleWeight, this value is nullable, so it can be left unset.
        /// </summary>
        double? SizeFractionWeightPercent { get; set; }
        string Replicate { get; set; }

        void CopyFrom(IMineralogyReportingParameters otherParameters);
    }
}
