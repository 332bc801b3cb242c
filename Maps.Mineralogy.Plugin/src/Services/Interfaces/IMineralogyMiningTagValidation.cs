/*
 * Validates mining tag values, which arrive as object, with a bool result and an out error
 * message. Separate checks cover project name, size fraction weight percentage, sample weight and
 * basic string tags. Validate takes any tag, and AreAllTagsValid checks a whole set of reporting
 * parameters.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyMiningTagValidation
    {
        bool IsProjectNameTagValid(object tagValue, out string error);

        bool IsSizeFractionWeightPercentageValid(object tagValue, out string error);

        bool IsSampleWeightValid(object tagValue, out string error);

        bool IsBasicStringTagValid(MiningTag tag, object tagValue, out string error);

        bool Validate(MiningTag tag, object value, out string validationError);

        bool AreAllTagsValid(IMineralogyReportingParameters parameters, out string validationError);
    }
}
