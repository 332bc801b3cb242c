/*
 * Reports whether the stage is moving and, once it is idle, its position. Moving writes one
 * StageStates code, while idle writes the Idle code and the three coordinates together.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringStageReporter : HealthMonitoringReporterBase, IHealthMonitoringStageReporter
    {
        public HealthMonitoringStageReporter(IHealthMonitoringServiceProxy healthMonitoringServiceProxy) : base(healthMonitoringServiceProxy) { }

        public Task ReportStageIsMoving()
        {
            return HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.StageState, (int) StageStates.Moving);
        }

        public Task ReportStageIsIdle(double x, double y, double z)
        {
            // The four writes start at once and run independently, so the order in which they
            // arrive is not fixed. The returned task completes when all four have finished.
            return Task.WhenAll(HealthMonitoringServiceProxy.SetLongParameter(MapsHealthMonitoringParameters.StageState, (int) StageStates.Idle),
                                HealthMonitoringServiceProxy.SetDoubleParameter(MapsHealthMonitoringParameters.StagePositionX, x),
                                HealthMonitoringServiceProxy.SetDoubleParameter(MapsHealthMonitoringParameters.StagePositionY, y),
                                HealthMonitoringServiceProxy.SetDoubleParameter(MapsHealthMonitoringParameters.StagePositionZ, z));
        }
    }
}
