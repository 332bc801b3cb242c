/*
 * Checks single mining tag values from mineralogy reporting parameters, and each check returns
 * whether the value is acceptable and passes a message back through an out string. Validate picks
 * the check that fits a tag. AreAllTagsValid runs Validate over seven fields of the reporting
 * parameters in a fixed order and stops at the first failure, so the message it returns describes
 * only that one field. The class keeps no state apart from the characters that may not appear in
 * file names.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using System.IO;
    using Rendario.Types;
    using Interfaces;
    using Common;
    using Common.TileSetParameters.Interfaces;

    public class MineralogyMiningTagValidation : IMineralogyMiningTagValidation
    {
        /// <summary>
        /// Filled once per instance from the platform's list; the project name check tests the name
        /// against each of these characters.
        /// </summary>
        private readonly char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

        /// <summary>
        /// Accepts null or an empty string as valid but still puts a message in error, so callers
        /// must go by the return value, not by whether error is empty. Any other string fails if it
        /// holds a character from invalidFileNameChars, e.g. "Site:A" fails on the colon.
        /// </summary>
        public bool IsProjectNameTagValid(object tagValue, out string error)
        {
            error = "";

            // A non-null value of another type must fail here, because the "as string" cast below
            // would turn it into null and it would then pass as empty.
            if (tagValue != null && !(tagValue is string))
            {
                error = "Project Name is not a string.";
                return false;
            }

            var projectName = tagValue as string;
            if (string.IsNullOrEmpty(projectName))
            {
                error = "Project Name is Empty or Null.";
                return true;
            }

            foreach (var illegalCharacter in invalidFileNameChars)
            {
                if (projectName.Contains(illegalCharacter.ToString()))
                {
                    error = "Mineralogy Project Name cannot contain the following characters: \\ / : * ? \" < > |";
                    return false;
                }
            }

            // things are fine, the string is a valid project name
            error = string.Empty;
            return true;
        }

        /// <summary>
        /// Accepts null and Percentage.Zero at once. A Percentage is checked on its RawValue and a
        /// double as it is. Any other type keeps the starting value -1 and so fails the range
        /// check. The bounds are inclusive: 0 and 100 pass, 100.5 fails.
        /// </summary>
        public bool IsSizeFractionWeightPercentageValid(object tagValue, out string error)
        {
            var MIN_SIZE_FRACTION_WEIGHT = 0;
            var MAX_SIZE_FRACTION_WEIGHT = 100;
            error = "";

            if (tagValue == null || tagValue == Percentage.Zero)
            {
                return true;
            }

            var percentage = tagValue as Percentage;
            var percentValue = -1d;
            if (percentage != null)
            {
                percentValue = percentage.RawValue;
            }
            else if (tagValue is double)
            {
                percentValue = (double)tagValue;
            }

            if (percentValue < MIN_SIZE_FRACTION_WEIGHT || percentValue > MAX_SIZE_FRACTION_WEIGHT)
            {
                error = "Size Fraction Weight Percentage Value must be between 0% and 100%";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fails on null. A double is used as it is, and anything else goes to double.TryParse as a
        /// string. A value that is not a string becomes null there, so a boxed int fails as
        /// non-numerical. A parsed value must be strictly above zero: "0" fails, "0.1" passes.
        /// </summary>
        public bool IsSampleWeightValid(object tagValue, out string error)
        {
            if (tagValue == null)
            {
                error = "Sample weight must be numerical and over 0";
                return false;
            }

            var doubleValue = -1d;
            if (tagValue is double)
            {
                doubleValue = (double)tagValue;
            }
            else // try and convert it to double
            {
                double tempNum;
                if (!double.TryParse((tagValue as string), out tempNum))
                {
                    error = "Sample weight must be a numerical value";
                    return false;
                }
                doubleValue = tempNum;
            }

            if (doubleValue <= 0)
            {
                error = "Sample weight must be over 0";
                return false;
            }

            error = "";
            return true;
        }

        /// <summary>
        /// Checks only the type: null or any string, including an empty one, passes. The tag
        /// appears in the message by its enum name.
        /// </summary>
        public bool IsBasicStringTagValid(MiningTag tag, object tagValue, out string error)
        {
            error = "";

            if (tagValue != null && !(tagValue is string))
            {
                error = $"{tag} is not a string.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any tag not listed falls to the default case and fails with a message that names it.
        /// </summary>
        public bool Validate(MiningTag tag, object value, out string validationError)
        {
            switch (tag)
            {
                case MiningTag.MineralogyProjectName:
                    return IsProjectNameTagValid(value, out validationError);
                case MiningTag.SizeFractionWeightPercentage:
                    return IsSizeFractionWeightPercentageValid(value, out validationError);
                case MiningTag.SampleWeight:
                    return IsSampleWeightValid(value, out validationError);
                case MiningTag.Survey:
                case MiningTag.Sample:
                case MiningTag.SizeFraction:
                case MiningTag.Replicate:
                case MiningTag.SurveyDescription:
                case MiningTag.SampleDescription:
                    return IsBasicStringTagValid(tag, value, out validationError);
                default:
                    validationError = $"Invalid Mining Tag {tag}, please verify the content of the csv.";
                    return false;
            }
        }

        /// <summary>
        /// SurveyDescription and SampleDescription are not among the fields checked here.
        /// </summary>
        public bool AreAllTagsValid(IMineralogyReportingParameters parameters, out string validationError)
        {
            if (!Validate(MiningTag.MineralogyProjectName, parameters.ProjectName, out validationError))
            { return false; }
            if (!Validate(MiningTag.Survey, parameters.SurveyName, out validationError))
            { return false; }
            if (!Validate(MiningTag.Sample, parameters.SampleName, out validationError))
            { return false; }
            if (!Validate(MiningTag.SampleWeight, parameters.SampleWeight, out validationError))
            { return false; }
            if (!Validate(MiningTag.SizeFraction, parameters.SizeFraction, out validationError))
            { return false; }
            if (!Validate(MiningTag.SizeFractionWeightPercentage, parameters.SizeFractionWeightPercent, out validationError))
            { return false; }
            if (!Validate(MiningTag.Replicate, parameters.Replicate, out validationError))
            { return false; }

            // things are fine, all mining tags are valid
            validationError = string.Empty;
            return true;
        }
    }
}
