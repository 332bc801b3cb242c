/*
 * Publishes the acquisition's lifecycle to the health monitoring service by writing TaskStates
 * codes to the AcquisitionState key through the shared proxy. Started and Paused write one code,
 * while Failed, Completed and Stopped write the end code and then Idle, so the key settles back at
 * Idle after an end state. Each method returns the proxy's task, which is already complete when
 * the proxy is offline.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringAcquisitionReporter : HealthMonitoringReporterBase, IHealthMonitoringAcquisitionReporter
    {
        public HealthMonitoringAcquisitionReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportAcquisitionStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.AcquisitionState, (int)TaskStates.Running);
        }

        public Task ReportAcquisitionPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.AcquisitionState, (int)TaskStates.Paused);
        }

        public Task ReportAcquisitionFailed()
        {
            // Sends Terminated (4) and then Idle (1). The proxy waits 100 ms after each value, so
            // the returned task finishes about 200 ms later.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AcquisitionState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle });
        }

        public Task ReportAcquisitionCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AcquisitionState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportAcquisitionStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AcquisitionState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }
    }
}
