/*
 * Polls the external Velox control every two seconds on the dispatcher thread and reports the
 * result as a health status and hint, raising events only when either one changes. Each poll
 * either tries to connect or, when already connected, probes the control state. A failed probe
 * sets an error status and clears the shared control holder. UpdateState feeds every poll result
 * into the properties and logs a warning only when the exception message changes. Dispose stops
 * the polling and disconnects the control.
 */
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.External;
using Maps.Plugin.Velox.Manager.Interfaces;
using System;
using System.Windows.Threading;

namespace Maps.Plugin.Velox.Manager.Models
{
    public class VeloxHealthCheck : IHealthCheck, IDisposable
    {
        public HealthStatus Status
        {
            get => status;
            // Setting the same value again is ignored, so repeated polls with an unchanged status
            // raise no event and log nothing.
            set
            {
                if (status != value)
                {
                    var oldStatus = status;
                    status = value;
                    Log.Info(this, $"Status changed to {value}");
                    StatusChanged?.Invoke(this, (oldStatus, value));
                }
            }
        }
        public event EventHandler<(HealthStatus previousStatus, HealthStatus status)> StatusChanged;

        public string Hint
        {
            get => hint;
            set
            {
                if (hint != value)
                {
                    hint = value;
                    Log.Info(this, "Hint changed to " + value);
                    HintChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public event EventHandler HintChanged;

        /// <summary>
        /// Stays at not running until a poll reports otherwise.
        /// </summary>
        private HealthStatus status = HealthStatus.ApplicationNotRunning;
        private string hint;

        /// <summary>
        /// Tick runs on the dispatcher of the thread that created this instance.
        /// </summary>
        private readonly DispatcherTimer healthPollingTimer = new DispatcherTimer();
        /// <summary>
        /// Holds the last exception message passed to UpdateState; any successful poll sets it back
        /// to null.
        /// </summary>
        private string previousExceptionMessage;
        private bool disposed;

        public VeloxHealthCheck()
        {
            this.healthPollingTimer.Interval = TimeSpan.FromSeconds(2);
            this.healthPollingTimer.Tick += HealthCheck_Poll;
            this.healthPollingTimer.Start();
        }

        // run on dispatcher thread
        private void HealthCheck_Poll(object sender, EventArgs e)
        {
            if (!ExternalControlHolder.Current.IsConnected())
            {
                try
                {
                    ExternalControlHolder.Current.Connect();

                    // A successful connect keeps the current status and only clears the hint; the
                    // next poll's probe is what sets Connected.
                    UpdateState(Status, "");
                }
                catch (Exception ex)
                {
                    UpdateState(HealthStatus.ApplicationNotRunning, "Unable to connect to Velox software", "Polling Connect exception:", ex.Message);
                }
            }
            else
            {
                try
                {
                    // The returned state is ignored. The call serves as a liveness probe, and only
                    // an exception counts as a failure.
                    ExternalControlHolder.Current.GetControlState();
                    UpdateState(HealthStatus.Connected, "");
                }
                catch (Exception ex)
                {
                    UpdateState(HealthStatus.Error, "Unable to connect to Velox software", "Polling control state exception:", ex.Message);

                    if (ExternalControlHolder.Current != null)
                    {
                        ExternalControlHolder.SetExternalControl(null); // need to reconnect upon next poll
                    }
                }
            }
        }

        private void UpdateState(HealthStatus status, string hint, string logMsg = null, string exceptionMsg = null)
        {
            Status = status;
            Hint = hint;

            // A failure that repeats every two seconds with the same message is logged once. A
            // success in between resets the message to null, so the next failure is logged again.
            if (previousExceptionMessage != exceptionMsg)
            {
                previousExceptionMessage = exceptionMsg;
                if (exceptionMsg != null)
                {
                    Log.Warning(this, $"{logMsg} {exceptionMsg}");
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The control is disconnected only on an explicit Dispose. The polling timer
                    // is stopped and unhooked here.
                    this.disposed = true;
                    this.healthPollingTimer.Stop();
                    this.healthPollingTimer.Tick -= HealthCheck_Poll;

                    try
                    {
                        ExternalControlHolder.Current?.Disconnect();
                    }
                    catch (Exception e)
                    {
                        Log.Warning(this, "Error disposing Velox", e);
                    }
                }
            }
        }
    }
}
