/*
 * Reports three separate alignment processes, global, local and magnification, each to its own
 * state key, using the same pattern as the other task reporters. Started and Paused write a single
 * TaskStates code. Failed, Completed and Stopped send a two-value sequence whose second value is
 * Idle, and the proxy delivers it in order with a 100 ms gap after each value. Each method writes
 * only its own key, so reporting one alignment never changes another's state.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringAlignmentsReporter : HealthMonitoringReporterBase, IHealthMonitoringAlignmentsReporter
    {

        public HealthMonitoringAlignmentsReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportGlobalAlignmentStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.GlobalAlignmentState, (int)TaskStates.Running);
        }

        public Task ReportGlobalAlignmentPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.GlobalAlignmentState, (int)TaskStates.Paused);
        }

        public Task ReportGlobalAlignmentFailed()
        {
            // Terminated (4) is sent first and Idle (1) second; reversing the list would leave the
            // key at Terminated.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.GlobalAlignmentState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle });
        }

        public Task ReportGlobalAlignmentCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.GlobalAlignmentState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportGlobalAlignmentStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.GlobalAlignmentState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }

        /// <summary>
        /// Running is 3. This single write leaves the key at Running until another method for this
        /// key is called.
        /// </summary>
        public Task ReportLocalAlignmentStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.LocalAlignmentState, (int)TaskStates.Running);
        }

        public Task ReportLocalAlignmentPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.LocalAlignmentState, (int)TaskStates.Paused);
        }

        public Task ReportLocalAlignmentFailed()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.LocalAlignmentState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle});
        }

        public Task ReportLocalAlignmentCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.LocalAlignmentState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportLocalAlignmentStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.LocalAlignmentState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }

        /// <summary>
        /// Magnification alignment uses the same codes as the other two: Started 3, Paused 2, then
        /// an end code followed by Idle 1.
        /// </summary>
        public Task ReportMagnificationAlignmentStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.MagnificationAlignmentState, (int)TaskStates.Running);
        }

        public Task ReportMagnificationAlignmentPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.MagnificationAlignmentState, (int)TaskStates.Paused);
        }

        public Task ReportMagnificationAlignmentFailed()
        {
            // Two values at 100 ms each means the returned task completes roughly 200 ms after it
            // starts, unless the proxy is offline.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.MagnificationAlignmentState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle});
        }

        public Task ReportMagnificationAlignmentCompleted()
        {
            // Completed is 6, so the key reads 6 for about 100 ms before returning to 1.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.MagnificationAlignmentState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportMagnificationAlignmentStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.MagnificationAlignmentState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }
    }
}
