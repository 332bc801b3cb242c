/*
 * Lifecycle reports for three alignment kinds, global, local and magnification, each with the same
 * five events: started, paused, failed, completed and stopped. Each returns a task, so a caller
 * can await delivery or let it run.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringAlignmentsReporter
    {
        Task ReportGlobalAlignmentStarted();
        Task ReportGlobalAlignmentPaused();
        Task ReportGlobalAlignmentFailed();
        Task ReportGlobalAlignmentCompleted();
        Task ReportGlobalAlignmentStopped();
        Task ReportLocalAlignmentStarted();
        Task ReportLocalAlignmentPaused();
        Task ReportLocalAlignmentFailed();
        Task ReportLocalAlignmentCompleted();
        Task ReportLocalAlignmentStopped();
        Task ReportMagnificationAlignmentStarted();
        Task ReportMagnificationAlignmentPaused();
        Task ReportMagnificationAlignmentFailed();
        Task ReportMagnificationAlignmentCompleted();
        Task ReportMagnificationAlignmentStopped();
    }
}
