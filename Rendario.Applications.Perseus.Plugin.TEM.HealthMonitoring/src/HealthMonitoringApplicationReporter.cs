/*
 * Reports the application's own lifecycle by writing ApplicationStates codes to the
 * ApplicationState key. Unlike the task reporters, each method sends exactly one value with no
 * Idle follow-up, so the last code written stays until the next report.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringApplicationReporter : HealthMonitoringReporterBase, IHealthMonitoringApplicationReporter
    {
        public HealthMonitoringApplicationReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportApplicationStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.ApplicationState, (int)ApplicationStates.Started);
        }

        public Task ReportApplicationClosed()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.ApplicationState, (int)ApplicationStates.Stopped);
        }

        public Task ReportApplicationCrashed()
        {
            // A crash is reported as Terminated (3), distinct from a normal close, which sends
            // Stopped (2).
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.ApplicationState, (int)ApplicationStates.Terminated);
        }
    }
}
