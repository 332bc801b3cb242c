namespace Rendario.Applications.Common.Services
{
    /// <summary>
    /// Publishes an application's health parameters to the system's health monitoring.
    /// </summary>
    public interface IHealthMonitoringService
    {
        void StartHealthMonitoring();
        void SetDoubleParameter(string key, double value);
        void SetLongParameter(string key, int value);
        void SetBoolParameter(string key, bool value);
    }
}
