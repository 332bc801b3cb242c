/*
 * Stitching reports for running, failed, completed and stopped; unlike the other task contracts,
 * there is no paused event.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringStitchingStatusReporter
    {
        Task ReportStitchingIsRunning();
        Task ReportStitchingFailed();
        Task ReportStitchingCompleted();
        Task ReportStitchingStopped();
    }
}
