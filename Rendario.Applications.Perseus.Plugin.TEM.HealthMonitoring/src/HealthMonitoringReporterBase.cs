/*
 * Holds the one proxy that every reporter writes through. It is set once in the constructor, and
 * subclasses cannot replace it afterwards.
 */
namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public abstract class HealthMonitoringReporterBase
    {
        protected IHealthMonitoringServiceProxy HealthMonitoringServiceProxy { get; private set; }

        protected HealthMonitoringReporterBase(IHealthMonitoringServiceProxy healthMonitoringServiceProxy)
        {
            HealthMonitoringServiceProxy = healthMonitoringServiceProxy;
        }
    }
}
