/*
 * Application lifecycle reports for started, closed and crashed, each returning a task.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringApplicationReporter
    {
        Task ReportApplicationStarted();
        Task ReportApplicationClosed();
        Task ReportApplicationCrashed();
    }
}
