/*
 * Keeps a WCF connection to the Nanomin service by trying each configured endpoint in order and
 * retrying on a timer while disconnected. The IsConnected setter is the hub: every real change
 * stops or starts the reconnect timer and raises IsConnectedChanged. The channel's Closed and
 * Faulted handlers set it back to false and dispose the channel. StartConnectionAttempts makes the
 * first attempt on a background task; after that, the timer's Elapsed handler stops the timer,
 * tries again and re-arms it if needed.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using NanominService.Interface;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using Maps.Mineralogy.Plugin.Simulation;
using Timer = System.Timers.Timer;
using System.Timers;
using Task = System.Threading.Tasks.Task;

namespace Maps.Mineralogy.Plugin.Services
{
    public class NanominWcfService : INanominWcfService, IDisposable
    {
        private readonly IMeltetraDatabaseSyncService meltetraDatabaseSyncService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private bool isConnected;
        /// <summary>
        /// Set only after a successful real connection and used in the disconnect log messages.
        /// </summary>
        private string currentConnectedServiceEndpoint;
        /// <summary>
        /// Taken from settings once, at construction, so assigning a new endpoint list in settings
        /// later does not affect this service.
        /// </summary>
        private List<string> nanominServiceEndpoints;

        private readonly Timer reconnectTimer;
        /// <summary>
        /// Read when the timer is created and when the failure message is logged, so changing it
        /// later does not change the timer's interval.
        /// </summary>
        private TimeSpan reconnectInterval = TimeSpan.FromSeconds(3);

        public INanominService Nanomin { get; set; }

        public bool IsConnected
        {
            get => isConnected;
            // Setting the current value again does nothing, so repeated disconnect notifications
            // neither re-raise the event nor touch the timer.
            set
            {
                if (isConnected != value)
                {
                    isConnected = value;
                    UpdateConnectionTimers();
                    IsConnectedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public event EventHandler IsConnectedChanged;

        public NanominWcfService(IMineralogyPluginSettingsService mineralogyPluginSettingsService, IMeltetraDatabaseSyncService meltetraDatabaseSyncService, IMineralogyLoggingService mineralogyLoggingService)
        {
            this.meltetraDatabaseSyncService = meltetraDatabaseSyncService;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;

            nanominServiceEndpoints = mineralogyPluginSettingsService.Settings.NanominServiceEndpoints;
            // The timer is created stopped. It starts only through UpdateConnectionTimers while
            // disconnected.
            reconnectTimer = new Timer(reconnectInterval.TotalMilliseconds);
            reconnectTimer.Elapsed += Reconnect;
        }

        /// <summary>
        /// Returns at once. The first pass over the endpoints runs on a background task, and if it
        /// fails, UpdateConnectionTimers starts the reconnect timer.
        /// </summary>
        public void StartConnectionAttempts()
        {
            Task.Factory.StartNew(() =>
            {
                Connect();
                UpdateConnectionTimers();
            });
        }

        /// <summary>
        /// Connect to nanomin service at endpoint
        /// </summary>
        /// <param name="endpoint">Endpoint address of the service</param>
        /// <returns>True if successful, false if failed</returns>
        private bool Connect(string endpoint)
        {
            try
            {
                // Simulation needs both UseSimulatedResults and SimulateNanomin. In that case no
                // endpoint is contacted and currentConnectedServiceEndpoint keeps its previous
                // value.
                if (mineralogyPluginSettingsService.Settings.UseSimulatedResults && mineralogyPluginSettingsService.Settings.SimulateNanomin)
                {
                    Nanomin = new NanominServiceSimulation();
                    IsConnected = true;
                    return true;
                }

                // Uses unsecured TCP with reliable sessions. Message and buffer sizes are raised
                // to int.MaxValue so that large messages are not rejected by size limits.
                var myBinding = new NetTcpBinding
                {
                    Security = new NetTcpSecurity { Mode = SecurityMode.None },
                    SendTimeout = ServerTimeouts.SendTimeout,
                    ReceiveTimeout = ServerTimeouts.ReceiveTimeout,
                    OpenTimeout = ServerTimeouts.OpenTimeout,
                    MaxReceivedMessageSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue,
                    CloseTimeout = ServerTimeouts.CloseTimeout,
                };
                myBinding.ReliableSession.Enabled = true;
                myBinding.ReliableSession.InactivityTimeout = ServerTimeouts.InactivityTimeout;
                var myEndpoint = new EndpointAddress(endpoint);

                // The client object is used only to reach its ChannelFactory, from which the
                // channel proxy is created.
                var dummy = new NanominServiceClient(new NanominServiceCallback(meltetraDatabaseSyncService, mineralogyLoggingService), myBinding, myEndpoint);

                Nanomin = dummy.ChannelFactory.CreateChannel();

                // detach any previosuly attached handlers, as the previous values might contain delegates belonging to the old connection.
                // new delegates will be created upon opening a new connection
                ((IClientChannel)Nanomin).Closed -= OnWcfConnectionClosed;
                ((IClientChannel)Nanomin).Faulted -= OnWcfConnectionFaulted;

                // attach handler so that we can cleanup when the conect terminates
                ((IClientChannel)Nanomin).Closed += OnWcfConnectionClosed;
                ((IClientChannel)Nanomin).Faulted += OnWcfConnectionFaulted;

                ((ICommunicationObject)Nanomin).Open();

                // The connection is marked live only after Initialize, which receives this
                // assembly's version, succeeds. A failing handshake therefore counts as a failed
                // attempt, and the next endpoint is tried.
                Nanomin.Initialize(Assembly.GetExecutingAssembly().GetName().Version);
                IsConnected = true;

                currentConnectedServiceEndpoint = endpoint;
                mineralogyLoggingService.Info($"Successfully connected to Nanomin service at {currentConnectedServiceEndpoint}.");

                return true;
            }
            catch (Exception)
            {
                // Any exception, whether from building the binding, opening the channel or
                // initializing, makes this endpoint count as failed, and the exception is not
                // logged.
                return false;
            }
        }

        /// <summary>
        /// Faulted and Closed use the same guard. Only the first notification while connected logs
        /// the disconnect, sets IsConnected to false (which starts the reconnect timer) and
        /// disposes the channel.
        /// </summary>
        private void OnWcfConnectionFaulted(object sender, EventArgs e)
        {
            if (IsConnected == true)
            {
                mineralogyLoggingService.Info($"Connection to Nanomin service at {currentConnectedServiceEndpoint} disconnected.");
                IsConnected = false;
                DisposeOfNanominServiceInstance();
            }
        }

        private void OnWcfConnectionClosed(object sender, EventArgs e)
        {
            if (IsConnected == true)
            {
                mineralogyLoggingService.Info($"Connection to Nanomin service at {currentConnectedServiceEndpoint} disconnected.");
                IsConnected = false;
                DisposeOfNanominServiceInstance();
            }
        }

        private void Reconnect(object sender, ElapsedEventArgs e)
        {
            // immediately stop the timer so that it isn't triggered again while we're attempting to reconnect
            reconnectTimer.Stop();
            Connect();
            // Restarts the timer only if this attempt failed; on success the IsConnected setter
            // has already stopped it.
            UpdateConnectionTimers();
        }

        /// <summary>
        /// start/stop wcf connection and reconnect timers
        /// depending on whether the connection is live
        /// </summary>
        private void UpdateConnectionTimers()
        {
            if (IsConnected)
            {
                reconnectTimer.Stop();
            }
            else
            {
                reconnectTimer.Start();
            }
        }

        /// <summary>
        /// Errors from disposing the channel are swallowed, so disconnect handling and Dispose
        /// carry on.
        /// </summary>
        private void DisposeOfNanominServiceInstance()
        {
            try
            {
                Nanomin?.Dispose();
            }
            catch (Exception)
            {
                // if dispose fails, there is probably a larger issue that we cannot recover from
            }
        }

        /// <summary>
        /// Tries the endpoints in list order and stops at the first success. With simulation
        /// enabled, the first entry already triggers the simulation, but an empty list skips the
        /// loop, so neither a real nor a simulated connection is made. The simulation wording in
        /// the log depends on UseSimulatedResults alone.
        /// </summary>
        private void Connect()
        {
            mineralogyLoggingService.Info("Connecting...");
            foreach (var endpoint in nanominServiceEndpoints)
            {
                if (Connect(endpoint))
                {
                    if (mineralogyPluginSettingsService.Settings.UseSimulatedResults)
                    {
                        mineralogyLoggingService.Info($"Connected to Nanomin service simulation");
                    }
                    else
                    {
                        mineralogyLoggingService.Info($"Connected to {endpoint}");
                    }
                    return;
                }
            }

            mineralogyLoggingService.Info($"Failed to connect to any of the endpoints [{string.Join(", ", nanominServiceEndpoints)}]. Reconnecting in {reconnectInterval.TotalSeconds} seconds...");
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the reconnect timer before the channel. On the finalizer path, where disposing
        /// is false, nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                reconnectTimer?.Dispose();
                DisposeOfNanominServiceInstance();
            }
        }

        ~NanominWcfService()
        {
            Dispose(false);
        }

        #endregion
    }
}
