/*
 * Result of a CSV import: whether it succeeded, whether it was cancelled, and an optional error
 * message, all fixed at construction.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MineralogyCsvImportResult : IMineralogyCsvImportResult
    {
        public bool Succeeded { get; }
        public bool Cancelled { get; }
        public string ErrorMessage { get; }

        public MineralogyCsvImportResult(bool succeeded, string errorMessage = null, bool cancelled = false)
        {
            Succeeded = succeeded;
            ErrorMessage = errorMessage;
            Cancelled = cancelled;
        }
    }
}
