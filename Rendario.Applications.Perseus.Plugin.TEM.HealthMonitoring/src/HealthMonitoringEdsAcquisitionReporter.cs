/*
 * Reports the Eds acquisition's lifecycle to the EdsAcquisitionState key. That key is separate
 * from the AcquisitionState key, so both acquisitions can be tracked at once. Started and Paused
 * write one code, and the three ending methods write the end code then Idle (1) through the
 * proxy's timed sequence.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringEdsAcquisitionReporter : HealthMonitoringReporterBase, IHealthMonitoringEdsAcquisitionReporter
    {
        public HealthMonitoringEdsAcquisitionReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportEdsAcquisitionStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.EdsAcquisitionState, (int)TaskStates.Running);
        }

        public Task ReportEdsAcquisitionPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.EdsAcquisitionState, (int)TaskStates.Paused);
        }

        public Task ReportEdsAcquisitionFailed()
        {
            // Sends Terminated (4), waits 100 ms, sends Idle (1), then waits 100 ms; the returned
            // task finishes after the second wait.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.EdsAcquisitionState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle});
        }

        public Task ReportEdsAcquisitionCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.EdsAcquisitionState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportEdsAcquisitionStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.EdsAcquisitionState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }
    }
}
