/*
 * Reports stitching state to the StitchingState key with TaskStates codes. There is no paused
 * report, so this class never writes Paused (2) to the key. The ending methods send the end code
 * then Idle (1), with the proxy waiting 100 ms after each.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringStitchingStatusReporter : HealthMonitoringReporterBase, IHealthMonitoringStitchingStatusReporter
    {
        public HealthMonitoringStitchingStatusReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) :
            base(healthMonitoringServiceProxy) { }

        public Task ReportStitchingIsRunning()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.StitchingState, (int)TaskStates.Running);
        }
        
        /// <summary>
        /// Sends Terminated (4) before Idle; the key reads 4 only during the 100 ms gap.
        /// </summary>
        public Task ReportStitchingFailed()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.StitchingState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle});
        }

        public Task ReportStitchingCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.StitchingState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportStitchingStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.StitchingState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }
    }
}
