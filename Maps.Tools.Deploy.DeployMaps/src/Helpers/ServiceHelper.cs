/*
 * Starts and stops Windows services by name for the deploy tool, logging each step through
 * DeployLog and reporting the outcome as a three-value ServiceStatus. Start and Stop both look the
 * service up through TryGetServiceByName, which scans every installed service, and return NotFound
 * when no name matches. Otherwise they skip a service already in the target state, issue the
 * command and wait up to 30 seconds for the new status. Any exception, including a timeout, is
 * logged and turned into a status rather than rethrown.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using Maps.LoggingService;

namespace Maps.Tools.Deploy.DeployMaps.Helpers
{
    /// <summary>
    /// Helper class for interactions with windows services
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// Collapses the many ServiceControllerStatus values into the three outcomes that callers
        /// act on.
        /// </summary>
        public enum ServiceStatus
        {
            NotFound,
            Stopped,
            Started
        }
        /// <summary>
        /// Start a service and wait for it to change to status running
        /// </summary>
        /// <param name="serviceName">Name of the service</param>
        /// <returns>The resulting status of the service</returns>
        public static ServiceStatus Start(string serviceName)
        {
            ServiceController test;
            if (TryGetServiceByName(serviceName, out test))
            {
                // Any state other than Stopped, including pending or paused states, counts as
                // already running, so no start is attempted and Started is returned.
                if (test.Status != ServiceControllerStatus.Stopped)
                {
                    DeployLog.Info(typeof(ServiceHelper), serviceName + " already running.", "Start");
                    return ServiceStatus.Started;
                }

                DeployLog.Info(typeof(ServiceHelper), "Starting " + serviceName, "Start");
                try
                {
                    test.Start();
                    // WaitForStatus throws once the 30-second limit passes, and that exception is
                    // handled by the catch below.
                    test.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    DeployLog.Info(typeof (ServiceHelper),
                        $"{serviceName} service status is now set to {test.Status}.", "Start");
                    return ServiceStatus.Started;
                }
                catch (Exception)
                {
                    DeployLog.Error(typeof(ServiceHelper), "Failed to start " + serviceName + ".", null, "Start");
                    // A failed start is always reported as Stopped, whatever state the service was
                    // left in.
                    return ServiceStatus.Stopped;
                }
            }

            DeployLog.Info(typeof (ServiceHelper), serviceName + " does not exist on the system.", "Start");
            return ServiceStatus.NotFound;
        }

        public static bool TryGetServiceByName(string serviceName, out ServiceController serviceController)
        {
            var services = ServiceController.GetServices();
            // Only ServiceName is compared, not the display name, and string == is ordinal and
            // case-sensitive, so "spooler" does not find "Spooler".
            serviceController = services.FirstOrDefault(s => s.ServiceName == serviceName);
            return serviceController != null;
        }

        /// <summary>
        /// Stops a service and waits for it to change to status stopped.
        /// </summary>
        public static ServiceStatus Stop(string serviceName)
        {
            ServiceController test;
            if (TryGetServiceByName(serviceName, out test))
            {
                // Only Stopped counts here, so a service in StopPending or Paused still gets a
                // Stop call.
                if (test.Status == ServiceControllerStatus.Stopped)
                {
                    DeployLog.Info(typeof(ServiceHelper), serviceName + " already stopped.", "Stop");
                    return ServiceStatus.Stopped;
                }

                DeployLog.Info(typeof(ServiceHelper), "Stopping " + serviceName, "Stop");
                try
                {
                    test.Stop();
                    test.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    DeployLog.Info(typeof(ServiceHelper),
                        $"{serviceName} service status is now set to {test.Status}.", "Stop");
                    return ServiceStatus.Stopped;
                }
                catch (Exception)
                {
                    DeployLog.Error(typeof(ServiceHelper), "Failed to stop " + serviceName + ".", null, "Stop");
                    // After a failure only Running or StartPending map to Started; for example, a
                    // service still in StopPending when the wait times out is reported as Stopped.
                    return (test.Status == ServiceControllerStatus.Running || test.Status == ServiceControllerStatus.StartPending) ? ServiceStatus.Started : ServiceStatus.Stopped;
                }
            }

            DeployLog.Info(typeof(ServiceHelper), serviceName + " does not exist on the system.", "Stop");
            return ServiceStatus.NotFound;
        }
    }
}
