/*
 * Job lifecycle reports for running, paused, failed, completed and stopped, each returning a task.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringJobStatusReporter
    {
        Task ReportJobIsRunning();
        Task ReportJobPaused();
        Task ReportJobFailed();
        Task ReportJobCompleted();
        Task ReportJobStopped();
    }
}
