/*
 * Forwards named values to one HealthMonitoringService shared by all instances and starts that
 * service once. Until StartHealthMonitoring runs with offline false, isOffline is true and every
 * Set method returns a completed task without sending anything. Each Set call runs the service
 * call on a thread-pool task and returns it. The list variants send values in order, with a 100 ms
 * pause after each.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Rendario.Applications.Common.Services;
using Maps.Plugins.Services;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    public class HealthMonitoringServiceProxy : IHealthMonitoringServiceProxy
    {
        private readonly object instLock = new object();
        /// <summary>
        /// Static, like the service itself, so once any instance has started the service, later
        /// start calls on any instance return early.
        /// </summary>
        private static bool initialized = false;
        /// <summary>
        /// Starts true, so Set calls made before StartHealthMonitoring are dropped rather than
        /// reaching a service that has not been created.
        /// </summary>
        private static bool isOffline = true;
        /// <summary>
        /// Gap after every value in the list setters, including the last one. A two-value list
        /// therefore takes about 200 ms in total.
        /// </summary>
        private const int ServiceMultiStatesReportDelay = 100; //ms
        
        private static IHealthMonitoringService HealthMonitoringService { get; set; }

        public HealthMonitoringServiceProxy() { }

        public void StartHealthMonitoring(bool offline = false)
        {
            // Written before the checks. A later call with offline true silences all Set calls
            // even after the service has started, and a call with false turns them back on.
            isOffline = offline;
            try
            {
                // Quick exit without taking the lock. The check is repeated inside the lock
                // because another caller on the same instance may have finished starting in
                // between.
                if(initialized || isOffline)
                {
                    return;
                }

                lock (instLock)
                {
                    if (initialized || isOffline)
                    {
                        return;
                    }

                    HealthMonitoringService =
                        new HealthMonitoringService("MAPS", MapsHealthMonitoringParameters.ParameterSet);
                    StartHealthMonitoringService();
                    // Set only after the service has started. If construction or start throws,
                    // this stays false and a later call tries again.
                    initialized = true;
                }
            }
            catch (Exception exception)
            {
                Log.Error($"Failed to start health monitoring service {exception.Message}.", exception);
            }
        }

        public Task SetDoubleParameter(string key, double value)
        {
            try
            {
                // Only exceptions thrown while creating the task are caught here. An exception
                // from the service call inside Task.Run faults the returned task instead.
                return isOffline ? Task.CompletedTask : Task.Run(() => { HealthMonitoringService.SetDoubleParameter(key, value);});
            }
            catch (Exception exception)
            {
                Log.Error($"Failed to set double parameter to health monitoring service {exception.Message}.", exception);
                return Task.CompletedTask;
            }
        }
        
        public Task SetLongParameter(string key, int value)
        {
            try
            {
                return isOffline ? Task.CompletedTask : Task.Run(() => { HealthMonitoringService.SetLongParameter(key, value); });
            }
            catch (Exception exception)
            {
                Log.Error($"Failed to set long parameter to health monitoring service {exception.Message}.", exception);
                return Task.CompletedTask;
            }
        }

        public Task SetBoolParameter(string key, bool value)
        {
            try
            {
                return isOffline ? Task.CompletedTask : Task.Run(() => { HealthMonitoringService.SetBoolParameter(key, value); });
            }
            catch (Exception exception)
            {
                Log.Error($"Failed to set bool parameter to health monitoring service {exception.Message}.", exception);
                return Task.CompletedTask;
            }
        }

        public Task SetDoubleParameters(string key, List<double> values)
        {
            try
            {
                if(isOffline)
                {
                    return Task.CompletedTask;
                }

                // All values are sent inside one task, so their order is kept. An empty list sends
                // nothing and completes at once.
                return Task.Run(async () =>
                {
                    foreach (var value in values)
                    {
                        HealthMonitoringService.SetDoubleParameter(key, value);
                        await Task.Delay(ServiceMultiStatesReportDelay);
                    }
                });
            }
            catch (Exception exception)
            {
                Log.Error($"Failed to set double parameters to health monitoring service {exception.Message}.", exception);
                return Task.CompletedTask;
            }
        }

        public Task SetLongParameters(string key, List<int> values)
        {
            try
            {
                if(isOffline)
                {
                    return Task.CompletedTask;
                }

                return Task.Run(async () =>
                {
                    foreach (var value in values)
                    {
                        HealthMonitoringService.SetLongParameter(key, value);
                        await Task.Delay(ServiceMultiStatesReportDelay);
                    }
                });
            }
            catch (Exception exception)
            {
                Log.Error($"Failed to set long parameters to health monitoring service {exception.Message}.", exception);
                return Task.CompletedTask;
            }
        }

        private static void StartHealthMonitoringService()
        {
            Log.Info("Starting health monitoring");
            HealthMonitoringService.StartHealthMonitoring();
            Log.Info("Health monitoring started");
        }
    }
}
