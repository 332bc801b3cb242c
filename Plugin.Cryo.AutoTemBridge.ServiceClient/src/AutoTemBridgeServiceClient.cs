/*
 * Keeps one WCF duplex named-pipe connection to a local service and re-raises the service's
 * callbacks as .NET events. Connect or ReconnectIfNeeded builds a channel factory and proxy, then
 * opens the channel. The Opened handler registers the client id with the service and raises
 * Connected. A fault clears the proxy and factory and raises Disconnected, so a later
 * ReconnectIfNeeded call builds a fresh channel. The query and setter methods forward directly to
 * the proxy, so they need a connected client.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Rendario.Applications.SAL;
using Plugin.Cryo.AutoTemBridge.Interfaces;


#pragma warning disable CS0067
namespace Plugin.Cryo.AutoTemBridge.ServiceClient
{
    /// <summary>
    /// Multiple concurrency with no synchronization context means callbacks arrive on WCF worker
    /// threads and may overlap, so subscribers must do their own thread marshalling and locking.
    /// </summary>
    [CallbackBehavior(
        ConcurrencyMode = ConcurrencyMode.Multiple,
        UseSynchronizationContext = false)]
    public class AutoTemBridgeServiceClient : IAutoTemBridgeServiceCallback
    {
        /// <summary>
        /// When no connection exists, this field and serviceProxy are both null. Every open,
        /// disconnect, fault and failed-open path sets or clears them together.
        /// </summary>
        private DuplexChannelFactory<IAutoTemBridgeService> channelFactory;
        private IAutoTemBridgeService serviceProxy;
        private string clientId;

        public AutoTemBridgeServiceClient()
        {
            // Combines the app domain's friendly name with a new GUID, so two running copies of
            // the same application still register under distinct ids.
            clientId = AppDomain.CurrentDomain.FriendlyName + "_" + Guid.NewGuid().ToString();
        }

        public void Connect()
        {
            // Returns early while a channel is Opened or Opening, so a live channel is never
            // replaced. After a fault the proxy is null, so a new channel is built.
            if (IsConnected() || IsConnecting())
                return;

            OpenDuplexChannel();
        }

        /// <summary>
        /// Has the same body as Connect. It is safe to call repeatedly, for example from a retry
        /// timer.
        /// </summary>
        public void ReconnectIfNeeded()
        {
            if (IsConnected() || IsConnecting())
                return;

            OpenDuplexChannel();
        }

        public void Disconnect()
        {
            if (!IsConnected())
                return;

            // Tells the service to drop this client id before closing, because this call travels
            // over the channel that the next line closes.
            serviceProxy.Disconnect(clientId);
            CloseDuplexChannel();

            serviceProxy = null;
            channelFactory = null;
            // Disconnected is raised both here and by the Faulted handler, so subscribers see the
            // same event for intentional and faulted disconnects.
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        public bool IsConnected()
        {
            // The cast works because channels created by a ChannelFactory implement
            // IClientChannel.
            return !(serviceProxy == null) && ((IClientChannel)serviceProxy).State == CommunicationState.Opened;
        }

        public bool IsConnecting()
        {
            return !(serviceProxy == null) && ((IClientChannel)serviceProxy).State == CommunicationState.Opening;
        }


        #region Event

        public event EventHandler Connected;
        public event EventHandler Disconnected;

        #endregion


        #region IAutoTemBridgeServiceCallback interface implementation

        public event EventHandler<ProjectEventArgs> ProjectOpened;
        public event EventHandler ProjectClosed;
        public event EventHandler<SiteEventArgs> SiteAdded;
        public event EventHandler<SiteEventArgs> SiteUpdated;
        public event EventHandler<GuidEventArgs> SiteDeleted;

        /// <summary>
        /// These are explicit implementations, so only the service can invoke them through the
        /// channel. Each one wraps its payload and re-raises it with this client as the sender.
        /// </summary>
        void IAutoTemBridgeServiceCallback.OnProjectOpened(ProjectDefinition project)
        {
            ProjectOpened?.Invoke(this, new ProjectEventArgs(project));
        }

        void IAutoTemBridgeServiceCallback.OnProjectClosed()
        {
            ProjectClosed?.Invoke(this, EventArgs.Empty);
        }

        void IAutoTemBridgeServiceCallback.OnSiteAdded(SiteDefinition newSite)
        {
            SiteAdded?.Invoke(this, new SiteEventArgs(newSite));
        }

        void IAutoTemBridgeServiceCallback.OnSiteUpdated(SiteDefinition updatedSite)
        {
            SiteUpdated?.Invoke(this, new SiteEventArgs(updatedSite));
        }

        void IAutoTemBridgeServiceCallback.OnSiteDeleted(Guid guid)
        {
            SiteDeleted?.Invoke(this, new GuidEventArgs(guid));
        }

        #endregion

        /// <summary>
        /// Helper method to open a duplex channel with the AutoTemBridge service
        /// </summary>
        private void OpenDuplexChannel()
        {
            // Wraps this object so callback messages from the service are dispatched to it.
            InstanceContext instanceContext = new InstanceContext(this);

            NetNamedPipeBinding netNamedPipeBinding = new NetNamedPipeBinding();
            // Raises the default 64 KB quotas so large replies, such as site lists or image data,
            // are not rejected.
            netNamedPipeBinding.MaxReceivedMessageSize = int.MaxValue;
            netNamedPipeBinding.MaxBufferSize = int.MaxValue;
            netNamedPipeBinding.MaxBufferPoolSize = int.MaxValue;

            channelFactory = new DuplexChannelFactory<IAutoTemBridgeService>(
                instanceContext,
                netNamedPipeBinding,
                new EndpointAddress("net.pipe://localhost/AutoTemBridgeService/"));

            serviceProxy = channelFactory.CreateChannel();

            // Returns with serviceProxy null, which leaves IsConnected and IsConnecting false.
            if (serviceProxy == null)
                return;

            // Subscribe to events
            ((IClientChannel)serviceProxy).Faulted += ServiceProxy_Faulted;
            ((IClientChannel)serviceProxy).Opened += ServiceProxy_Opened;

            // Open the duplex channel
            IClientChannel channel = (IClientChannel)serviceProxy;
            // The handlers are attached before Open, so the Opened handler registers the client id
            // and raises Connected before Open returns.
            try
            {
                ((IClientChannel)serviceProxy).Open();
            }

            catch (Exception)
            {
                // Unsubscribe from events. The channel is kept in a local because the Faulted
                // handler may already have cleared serviceProxy.
                channel.Faulted -= ServiceProxy_Faulted;
                channel.Opened -= ServiceProxy_Opened;
                // A channel that failed to open cannot be closed gracefully, so it is aborted. The
                // exception is then rethrown to the caller of Connect.
                channel.Abort();
                serviceProxy = null;
                channelFactory = null;
                throw;
            }
        }

        /// <summary>
        /// Helper method to unsubscribe from and close the channel
        /// </summary>
        private void CloseDuplexChannel()
        {
            // Unsubscribe from events
            ((IClientChannel)serviceProxy).Faulted -= ServiceProxy_Faulted;
            ((IClientChannel)serviceProxy).Opened -= ServiceProxy_Opened;

            // Close connection
            ((IClientChannel)serviceProxy).Close(new TimeSpan(0, 0, 5));
        }

        /// <summary>
        /// Event handler called after the channel has been opened
        /// </summary>
        private void ServiceProxy_Opened(object sender, EventArgs e)
        {
            // Connect to the service
            serviceProxy.Connect(clientId);

            // Raised only after the service has accepted the client id, so subscribers can call
            // the forwarding methods at once.
            Connected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event handler that is called when the connection has a fault.
        /// </summary>
        private void ServiceProxy_Faulted(object sender, EventArgs e)
        {
            // No Disconnect message is sent here, because a faulted channel cannot carry it.
            // Clearing the fields lets ReconnectIfNeeded open a new channel.
            serviceProxy = null;
            channelFactory = null;
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This and the methods below simply forward to the proxy. They throw if no connection has
        /// been made.
        /// </summary>
        public ProjectDefinition GetProject() => serviceProxy.GetProject();

        public void SetProjectLocked(bool locked) => serviceProxy.SetProjectLocked(locked);

        public bool IsProjectLocked() => serviceProxy.IsProjectLocked();

        public string GetProjectPath() => serviceProxy.GetProjectPath();

        public System.Collections.Generic.List<SiteDefinition> GetAllSites() => serviceProxy.GetAllSites();

        public SiteDefinition GetSite(Guid guid) => serviceProxy.GetSite(guid);

        public void SetSiteStatus(Guid guid, ELamellaStatus status) => serviceProxy.SetSiteStatus(guid, status);

        public void SetSiteMillingPosition(Guid guid, Position millingPos) => serviceProxy.SetSiteMillingPosition(guid, millingPos);

        public void SetSiteEnabled(Guid guid, bool enabled) => serviceProxy.SetSiteEnabled(guid, enabled);

        public SiteImageData GetSiteImageData(Guid guid) => serviceProxy.GetSiteImageData(guid);

        public Stream GetSiteImageStream(Guid guid) => serviceProxy.GetSiteImageStream(guid);

        public string GetSiteMetadataPath(Guid guid) => serviceProxy.GetSiteMetadataPath(guid);
    }


    #region EventArgs

    /// <summary>
    /// These argument types carry each callback's payload unchanged to event subscribers.
    /// </summary>
    public class ProjectEventArgs : EventArgs
    {
        public ProjectEventArgs(ProjectDefinition project)
        {
            Project = project;
        }

        public ProjectDefinition Project { get; }
    }

    public class SiteEventArgs : EventArgs
    {
        public SiteEventArgs(SiteDefinition site)
        {
            Site = site;
        }

        public SiteDefinition Site { get; }
    }

    public class GuidEventArgs : EventArgs
    {
        public GuidEventArgs(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }
    }

    #endregion
}
#pragma warning restore CS0067
