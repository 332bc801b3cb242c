/*
 * Checks whether a mineralogy measurement CSV can be imported against the current holder and the
 * known tile-set templates, and returns a pass flag plus a message for the user. ValidateCsvFile
 * parses the file and turns parser exceptions into messages. It then rejects an empty result and
 * passes the rows to ValidateCsvData. ValidateCsvData checks the hole position, the template name
 * and every mining tag for each row, then joins the issues into one text grouped by row.
 * ValidateCsvData reads the current holder's sample areas, so a holder must be set before a file
 * is validated; IsSystemReadyForImport gives the user the chance to choose one.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Exceptions;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyCsvImportValidation : IMineralogyCsvImportValidation
    {
        private readonly IHolderService holderService;
        private readonly IMeasurementSetupCsvParser measurementSetupCsvParser;
        private readonly ITileSetTemplatesService tileSetTemplatesService;
        private readonly IMineralogyMiningTagValidation miningTagValidation;
        private readonly Plugins.Interfaces.ICoreDialogService coreDialogService;

        public MineralogyCsvImportValidation(
            IHolderService holderService,
            IMeasurementSetupCsvParser measurementSetupCsvParser,
            ITileSetTemplatesService tileSetTemplatesService,
            IMineralogyMiningTagValidation miningTagValidation,
            Plugins.Interfaces.ICoreDialogService coreDialogService)
        {
            this.holderService = holderService;
            this.measurementSetupCsvParser = measurementSetupCsvParser;
            this.tileSetTemplatesService = tileSetTemplatesService;
            this.miningTagValidation = miningTagValidation;
            this.coreDialogService = coreDialogService;
        }

        /// <summary>
        /// Returns true right away if a holder is set. Otherwise it asks the dialog service to
        /// change the holder and checks again, so it returns false only when the user still leaves
        /// no holder selected.
        /// </summary>
        public bool IsSystemReadyForImport()
        {
            if (holderService.CurrentHolder == null)
            {
                coreDialogService.PromptToChangeProjectHolder(null);
                if (holderService.CurrentHolder == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stops at the first stage that fails (parsing, empty data, then per-row checks) and
        /// returns false with that stage's message; on success the message is null.
        /// </summary>
        public bool ValidateCsvFile(string csvFile, out string userFriendlyValidationMessage)
        {
            List<MeasurementSetupCsv> data;
            try
            {
                data = measurementSetupCsvParser.Open(csvFile);
            }
            catch (CsvParseException ex)
            {
                // The parse exception already carries user-facing text, so it is passed on
                // unchanged.
                userFriendlyValidationMessage = ex.ParseError;
                return false;
            }
            catch (ApplicationException)
            {
                // CsvParseException is caught first, so only other ApplicationExceptions reach
                // this branch, and they are all reported as a missing Template value.
                userFriendlyValidationMessage = @"A value for 'Template' must be set for each entry";
                return false;
            }
            catch (IOException)
            {
                // Covers a file that is missing or locked by another program.
                userFriendlyValidationMessage = "Make sure the file exists and is not open in another program.";
                return false;
            }

            // A file that parses to zero entries is rejected here, before any holder or template
            // lookup.
            if (data.Count == 0)
            {
                userFriendlyValidationMessage = @"No entries were found in the Mineralogy Measurement template file.";
                return false;
            }

            if (!ValidateCsvData(data, out var validationMessage))
            {
                userFriendlyValidationMessage = validationMessage;
                return false;
            }
            userFriendlyValidationMessage = null;
            return true;
        }

        /// <summary>
        /// Numbers the parsed entries from 1 and records only rows that have at least one issue.
        /// The message is always built, and it is an empty string when every row passes; the method
        /// returns true only in that case.
        /// </summary>
        private bool ValidateCsvData(IEnumerable<MeasurementSetupCsv> data, out string userFriendlyValidationErrorMessage)
        {
            Dictionary<int, List<string>> rowToIssueCollection = new Dictionary<int, List<string>>();
            int row = 1;

            int lowHolePositionNumber = 1;
            // The upper bound counts the holder's sample areas that are not reference points. For
            // example, 12 areas of which 2 are reference points allow hole positions 1 to 10. A
            // holder that has only reference points gives a bound of 0, so every row fails.
            int highHolePositionNumber = holderService.CurrentHolder.SampleAreaDefinitons.Where(s => s.IsReferencePoint == false).ToList().Count;

            foreach (var info in data)
            {
                List<string> issueCollection = new List<string>();
                if (info.HolePosition < lowHolePositionNumber || info.HolePosition > highHolePositionNumber)
                {
                    issueCollection.Add($"Hole Position is out of range of the holder. Must be between {lowHolePositionNumber} and {highHolePositionNumber}");
                }
                // A null or empty Template is not checked here. A non-empty one must equal some
                // template's DisplayName exactly, so the match is case-sensitive.
                if (!string.IsNullOrEmpty(info.Template) && tileSetTemplatesService.Templates.FirstOrDefault(t=>t.DisplayName==info.Template)==null)
                {
                    issueCollection.Add($"Template '{info.Template}' not found in Maps");
                }

                if(!ValidateMiningTags(info, out var validationErrors))
                {
                    issueCollection.AddRange(validationErrors);
                }

                if (issueCollection.Count > 0)
                {
                    // Each iteration has its own row number, so this Add never meets a duplicate
                    // key.
                    rowToIssueCollection.Add(row, issueCollection);
                }
                row++;
            }

            userFriendlyValidationErrorMessage = BuildUserFriendlyValidationErrorMessage(rowToIssueCollection);

            return rowToIssueCollection.Keys.Count == 0;
        }

        /// <summary>
        /// Runs the tag validator for every value of the MiningTag enum and collects every failing
        /// message instead of stopping at the first one.
        /// </summary>
        private bool ValidateMiningTags(MeasurementSetupCsv data, out List<string> validationMessages)
        {
            validationMessages = new List<string>();

            foreach (MiningTag tag in Enum.GetValues(typeof(MiningTag)))
            {
                if(!miningTagValidation.Validate(tag,data.GetMiningTagValue(tag),out var validationMessage))
                {
                    validationMessages.Add(validationMessage);
                }
            }

            return validationMessages.Count==0;
        }

        /// <summary>
        /// Writes an "Errors in Row N:" header for each row and puts each issue on its own
        /// tab-indented line below it; a newline goes before each header except the first. For
        /// example, rows 2 and 5 give "Errors in Row 2:\n\t…\nErrors in Row 5:\n\t…". An empty
        /// dictionary gives an empty string.
        /// </summary>
        private string BuildUserFriendlyValidationErrorMessage(Dictionary<int, List<string>> rowToIssueCollection)
        {
            string userFriendlyValidationErrorMessage = "";
            foreach (KeyValuePair<int, List<string>> info in rowToIssueCollection)
            {
                var row = info.Key;
                var issueCollection = info.Value;
                if (userFriendlyValidationErrorMessage.Length > 0)
                {
                    userFriendlyValidationErrorMessage += "\n";
                }
                userFriendlyValidationErrorMessage += $"Errors in Row {row}:";
                foreach (var issue in issueCollection)
                {
                    userFriendlyValidationErrorMessage += $"\n\t{issue}";
                }
            }
            return userFriendlyValidationErrorMessage;
        }
    }
}
