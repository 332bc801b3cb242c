/*
 * Lifecycle events of an acquisition, each reported as a task; callers depend on this contract
 * rather than the concrete reporter.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringAcquisitionReporter
    {
        Task ReportAcquisitionStarted();
        Task ReportAcquisitionPaused();
        Task ReportAcquisitionFailed();
        Task ReportAcquisitionCompleted();
        Task ReportAcquisitionStopped();
    }
}
