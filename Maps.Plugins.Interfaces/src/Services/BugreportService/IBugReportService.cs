/*
 * Generates a bug report from a comment, returning a string, and sends a report by its path; flags
 * report whether online reports are available and enabled.
 */
namespace Maps.Plugins.Interfaces.Services.BugreportService;
public interface IBugReportService
{
    bool IsOnlineBugReportAvailable { get; }
    bool IsOnlineBugReportEnabled { get; }
    string UserBugReportsPath { get; }
    void CreateAndSendBugReport();
    string GenerateBugReport(string comment, bool saveToTemp=false);
    void SendReport(string reportPath);
}
