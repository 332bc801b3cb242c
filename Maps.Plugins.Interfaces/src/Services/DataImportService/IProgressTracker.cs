/*
 * Receives progress as a message string and as a double value.
 */
namespace Maps.Plugins.Interfaces.Services.DataImportService;
public interface IProgressTracker
{
    void UpdateMessage(string message);

    void UpdateProgress(double progress);
}
