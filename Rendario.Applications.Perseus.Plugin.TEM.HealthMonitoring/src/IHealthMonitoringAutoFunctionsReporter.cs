/*
 * Lifecycle reports for three automatic functions, auto eucentric, auto focus and OptiStem, each
 * with started, paused, failed, completed and stopped events that return a task.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringAutoFunctionsReporter
    {
        Task ReportAutoEucentricStarted();
        Task ReportAutoEucentricPaused();
        Task ReportAutoEucentricFailed();
        Task ReportAutoEucentricCompleted();
        Task ReportAutoEucentricStopped();
        Task ReportAutoFocusStarted();
        Task ReportAutoFocusPaused();
        Task ReportAutoFocusFailed();
        Task ReportAutoFocusCompleted();
        Task ReportAutoFocusStopped();
        Task ReportOptiStemStarted();
        Task ReportOptiStemPaused();
        Task ReportOptiStemFailed();
        Task ReportOptiStemCompleted();
        Task ReportOptiStemStopped();
    }
}
