/*
 * Checks whether the system is ready for import, and validates a CSV file with a message meant for
 * the user.
 */
namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyCsvImportValidation
    {
        bool IsSystemReadyForImport();
        bool ValidateCsvFile(string csvFile, out string userFriendlyValidationMessage);
    }
}
