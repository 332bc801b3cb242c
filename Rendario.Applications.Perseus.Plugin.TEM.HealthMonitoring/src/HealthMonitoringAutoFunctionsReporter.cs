/*
 * Reports three automatic functions, auto eucentric, auto focus and OptiStem, each to its own
 * state key in the health monitoring service. Every method delegates to the proxy. Started and
 * Paused write one TaskStates code, while Failed, Completed and Stopped write the end code
 * followed by Idle, so the key settles at Idle. The proxy runs each write on a thread-pool task
 * and returns it, and awaiting that task waits for the whole sequence, including the 100 ms gaps.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringAutoFunctionsReporter : HealthMonitoringReporterBase, IHealthMonitoringAutoFunctionsReporter
    {
        public HealthMonitoringAutoFunctionsReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportAutoEucentricStarted()
        {
            // Running (3) is written once and nothing here resets it, so a run that ends without
            // Failed, Completed or Stopped being called leaves the key at Running.
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.AutoEucentricState, (int)TaskStates.Running);
        }

        public Task ReportAutoEucentricPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.AutoEucentricState, (int)TaskStates.Paused);
        }

        public Task ReportAutoEucentricFailed()
        {
            // Sends 4 and then 1: the end state is visible briefly, then Idle, which matches the
            // initial value the key is registered with.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AutoEucentricState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle });
        }

        public Task ReportAutoEucentricCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AutoEucentricState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportAutoEucentricStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AutoEucentricState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }

        public Task ReportAutoFocusStarted()
        {
            // Auto focus reuses the auto eucentric codes but has a separate key, so the two can be
            // in different states at once.
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.AutoFocusState, (int)TaskStates.Running);
        }

        public Task ReportAutoFocusPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.AutoFocusState, (int)TaskStates.Paused);
        }

        public Task ReportAutoFocusFailed()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AutoFocusState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle});
        }

        public Task ReportAutoFocusCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AutoFocusState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportAutoFocusStopped()
        {
            // Stopped (5) differs from Terminated (4), so a stop and a failure send different
            // codes before both fall back to Idle (1).
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.AutoFocusState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }

        public Task ReportOptiStemStarted()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.OptiStemState, (int)TaskStates.Running);
        }

        public Task ReportOptiStemPaused()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.OptiStemState, (int)TaskStates.Paused);
        }

        public Task ReportOptiStemFailed()
        {
            // When the proxy is offline, this returns an already completed task and nothing is
            // sent.
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.OptiStemState, new() { (int)TaskStates.Terminated, (int)TaskStates.Idle});
        }

        public Task ReportOptiStemCompleted()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.OptiStemState, new() { (int)TaskStates.Completed, (int)TaskStates.Idle });
        }

        public Task ReportOptiStemStopped()
        {
            return HealthMonitoringServiceProxy.SetLongParameters(MapsHealthMonitoringParameters.OptiStemState, new() { (int)TaskStates.Stopped, (int)TaskStates.Idle });
        }
    }
}
