/*
 * Lists the mining metadata tags, with resource-key Description text on most of them. The numeric
 * values are explicit, so the declaration order does not decide them.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common
{
    public enum MiningTag
    {
        [Description("MiningTagsView.Mineralogy_Project_Name")]
        MineralogyProjectName = 0,
        [Description("MiningTagsView.Survey_Name")]
        Survey = 1,
        /// <summary>
        /// SurveyDescription is 7 and SampleDescription is 8, after Replicate's 6, even though they
        /// are declared earlier; neither has a Description attribute.
        /// </summary>
        SurveyDescription = 7,
        [Description("MiningTagsView.Sample_Name")]
        Sample = 2,
        SampleDescription = 8,
        [Description("MiningTagsView.Sample_Weight")]
        SampleWeight = 3,
        [Description("MiningTagsView.Size_Fraction(um)")]
        SizeFraction = 4,
        [Description("MiningTagsView.Size_Fraction_Weight_%")]
        SizeFractionWeightPercentage = 5,
        [Description("MiningTagsView.Replicate")]
        Replicate = 6,
    }
}
