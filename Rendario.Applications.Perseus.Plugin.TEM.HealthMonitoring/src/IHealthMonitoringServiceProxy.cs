/*
 * Contract for sending typed values to the health monitoring service by key. It also has one start
 * call, which the implementation requires before any value is sent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public interface IHealthMonitoringServiceProxy
    {
        void StartHealthMonitoring(bool offline = false);
        Task SetDoubleParameter(string key, double value);
        Task SetLongParameter(string key, int value);
        Task SetBoolParameter(string key, bool value);
        Task SetLongParameters(string key, List<int> values);
        Task SetDoubleParameters(string key, List<double> values);
    }
}
