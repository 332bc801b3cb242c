/*
 * Stage reports: moving, or idle together with its x, y and z position.
 */
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringStageReporter
    {
        Task ReportStageIsMoving();
        Task ReportStageIsIdle(double x, double y, double z);
    }
}
