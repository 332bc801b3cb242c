/*
 * Reports the state of a job to the JobState key using TaskStates codes. Running and Paused are
 * single writes. Failed, Completed and Stopped send the end code and then Idle, in that order,
 * with the proxy pausing 100 ms after each.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringJobStatusReporter : HealthMonitoringReporterBase, IHealthMonitoringJobStatusReporter
    {
        public HealthMonitoringJobStatusReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportJobIsRunning()
        {
            // Named IsRunning rather than Started, but it writes the same Running (3) code the
            // other reporters use for a start.
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.JobState, (int)TaskStates.Running);
        }

        public Task ReportJobPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.JobState, (int)TaskStates.Paused);
        }

        public Task ReportJobFailed()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.JobState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle });
        }

        public Task ReportJobCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.JobState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportJobStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.JobState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }
    }
}
