/*
 * Lifecycle reports for an Eds acquisition, with the same five events as the acquisition contract.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringEdsAcquisitionReporter
    {
        Task ReportEdsAcquisitionStarted();
        Task ReportEdsAcquisitionPaused();
        Task ReportEdsAcquisitionFailed();
        Task ReportEdsAcquisitionCompleted();
        Task ReportEdsAcquisitionStopped();
    }
}
