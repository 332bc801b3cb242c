/*
 * Declares a CSV import outcome: success, error message and cancellation.
 */
namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IMineralogyCsvImportResult
    {
        bool Succeeded { get; }

        string ErrorMessage { get; }

        bool Cancelled { get; }
    }
}
