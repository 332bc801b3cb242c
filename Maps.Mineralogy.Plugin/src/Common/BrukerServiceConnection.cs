/*
 * Provides the connection to the Bruker service. When both simulation settings are on, a simulated
 * service is used; otherwise a WCF duplex net.tcp channel is opened with a logging callback.
 * ConnectToService hooks the channel's Closed and Faulted events so that IsConnected drops to
 * false, and IsConnectedChanged fires only when the flag actually changes. ConnectToHardware needs
 * a live connection first, and Disconnect aborts a faulted channel and disposes the service
 * otherwise.
 */
namespace Maps.Mineralogy.Plugin.Common
{
    using BrukerService.Interface;
    using BrukerService.Interface.Types;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using Maps.Mineralogy.Plugin.Simulation;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <inheritdoc />
    public class BrukerServiceConnection : IBrukerServiceConnection
    {
        /// <summary>
        /// The mineralogy logging service
        /// </summary>
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;
        private bool isConnected;
        private bool logServiceInfoMessages;

        /// <inheritdoc />
        public string ConnectionPoint { get; }
        /// <summary>
        /// Null until ConnectToService succeeds; it keeps its last value after Disconnect.
        /// </summary>
        public IBrukerService BrukerService { get; private set; }

        private string username = "<username>";
        private string password = "<password>";

        /// <summary>
        /// Initializes a new instance of the <see cref="BrukerServiceConnection" /> class.
        /// </summary>
        public BrukerServiceConnection(IMineralogyPluginSettingsService mineralogyPluginSettingsService, IMeltetraDatabaseService meltetraDatabaseService, IMineralogyLoggingService mineralogyLoggingService, string connectionPoint, bool logServiceInfoMessages)
        {
            this.meltetraDatabaseService = meltetraDatabaseService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.ConnectionPoint = connectionPoint;
            this.logServiceInfoMessages = logServiceInfoMessages;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        /// <inheritdoc />
        public bool IsConnected
        {
            get => isConnected;
            set
            {
                // Raising the event only on a real change means a channel that both faults and
                // closes produces a single notification.
                if (isConnected != value)
                {
                    isConnected = value;
                    this.IsConnectedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <inheritdoc />
        public event EventHandler IsConnectedChanged;

        /// <inheritdoc />
        public void ConnectToService()
        {
            try
            {
                // Both settings must be true; with only one set, a real channel is opened.
                if (this.mineralogyPluginSettingsService.Settings.UseSimulatedResults
                    && this.mineralogyPluginSettingsService.Settings.SimulateBruker)
                {
                    this.BrukerService =
                        new BrukerServiceSimulation(this.meltetraDatabaseService, this.mineralogyPluginSettingsService);
                    this.IsConnected = true;
                    return;
                }

                // Sends and receives never time out, while open and close give up after one
                // second, and message sizes are capped only at int.MaxValue.
                var binding = new NetTcpBinding
                {
                    Security = new NetTcpSecurity
                    {
                        Mode = SecurityMode.None
                    },
                    SendTimeout = TimeSpan.MaxValue,
                    ReceiveTimeout = TimeSpan.MaxValue,
                    OpenTimeout = TimeSpan.FromSeconds(1),
                    CloseTimeout = TimeSpan.FromSeconds(1),
                    MaxReceivedMessageSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue
                };

                // A reliable session detects a silent peer: after 20 s of inactivity the channel
                // faults, which clears IsConnected through the Faulted handler.
                binding.ReliableSession.Enabled = true;
                binding.ReliableSession.InactivityTimeout = TimeSpan.FromSeconds(20);

                var endpointAddress = new EndpointAddress(this.ConnectionPoint);

                // The callback forwards warnings and errors always, but info messages only when
                // logServiceInfoMessages is true.
                var client = new BrukerServiceClient(new BrukerServiceLogCallback(this.mineralogyLoggingService, logServiceInfoMessages), binding, endpointAddress);

                var brukerService = client.ChannelFactory.CreateChannel();
                var channel = (IClientChannel)brukerService;

                // The handlers are attached before Open, so a close or fault that happens right
                // after opening is still seen.
                channel.Closed += this.BrukerServiceConnection_Closed;
                channel.Faulted += this.BrukerServiceConnection_Faulted;

                // If Open throws, for example after the one-second open timeout, the catch leaves
                // BrukerService and IsConnected unchanged.
                channel.Open();

                // BrukerService is assigned before IsConnected is set, so change handlers see
                // the new service.
                this.BrukerService = brukerService;
                this.IsConnected = true;
            }
            catch (Exception)
            {
                // Do nothing
            }
        }

        private void BrukerServiceConnection_Faulted(object sender, EventArgs e)
        {
            this.IsConnected = false;
        }

        private void BrukerServiceConnection_Closed(object sender, EventArgs e)
        {
            this.IsConnected = false;
        }

        /// <inheritdoc />
        public bool ConnectToHardware()
        {
            // A missing service connection throws, while a failed OpenClient call returns false,
            // so callers must handle both outcomes.
            if (!this.IsConnected)
            {
                throw new InvalidOperationException("Cannot attempt tool connection as there is no service connection.");
            }

            try
            {
                this.BrukerService.OpenClient("", username, password, false, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            // The flag is cleared first, so IsConnectedChanged fires before teardown. A faulted
            // WCF channel is aborted because closing it throws; any other service is disposed if
            // one exists.
            this.IsConnected = false;
            if (BrukerService is ICommunicationObject communicationObject && communicationObject.State == CommunicationState.Faulted)
                communicationObject.Abort();
            else
                BrukerService?.Dispose();
        }
    }
}
