/*
 * Row model for a measurement-setup CSV, mapping each column header to a property through
 * CsvHelper attributes. GetMiningTagValue lets callers read a row field by mining tag instead of
 * by property.
 */
using System;
using CsvHelper.Configuration.Attributes;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MeasurementSetupCsv
    {
        [Name("Hole Position")]
        public int HolePosition { get; set; }

        [Name("Survey Name")]
        public string SurveyName { get; set; }

        [Name("Survey Description")]
        public string SurveyDescription { get; set; }

        [Name("Sample Name")]
        public string SampleName { get; set; }

        [Name("Sample Description")]
        public string SampleDescription { get; set; }

        /// <summary>
        /// CsvHelper uses 100.0 when the column's field is empty; the same applies to the size
        /// fraction weight.
        /// </summary>
        [Name("Sample Weight")]
        [Default(100.0)]
        public double SampleWeight { get; set; }

        [Name("Size fraction")]
        public string SizeFraction { get; set; }

        [Name("Size fraction Weight %")]
        [Default(100.0)]
        public double SizeFractionWeight { get; set; }

        [Name("Mineralogy Project Name")]
        public string MineralogyProjectName { get; set; }

        [Name("Replicate")]
        public string Replicate { get; set; }

        [Name("Template")]
        public string Template { get; set; }

        [Name("Sample Code")]
        public string SampleCode { get; set; }

        /// <summary>
        /// Weights come back boxed as double, other fields as string, possibly null. HolePosition,
        /// Template and SampleCode have no tag here, and any tag not listed throws
        /// NotImplementedException.
        /// </summary>
        public object GetMiningTagValue(MiningTag miningTag)
        {
            switch (miningTag)
            {
                case MiningTag.MineralogyProjectName:
                    return MineralogyProjectName;
                case MiningTag.Survey:
                    return SurveyName;
                case MiningTag.Sample:
                    return SampleName;
                case MiningTag.SampleWeight:
                    return SampleWeight;
                case MiningTag.SizeFraction:
                    return SizeFraction;
                case MiningTag.SizeFractionWeightPercentage:
                    return SizeFractionWeight;
                case MiningTag.Replicate:
                    return Replicate;
                case MiningTag.SurveyDescription:
                    return SurveyDescription;
                case MiningTag.SampleDescription:
                    return SampleDescription;
                default:
                    throw new NotImplementedException($"Missing implementation for getting value for a mining tag: {miningTag}");
            }
        }
    }
}
