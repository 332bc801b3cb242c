// Stand-in for the Maps data exchange server that the tomography application serves (not in this
// tree): a gRPC server on 127.0.0.1 that keeps what Maps sends per project name, knows which
// clients are connected, and answers the batch-position query with the channel that the
// tomography side last selected.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using Maps.Grpc.Common;

namespace TomographyGrpcServer
{
    public sealed class TomographyGrpcServerStandIn : System.IDisposable
    {
        private readonly Server server;
        private readonly object stateLock = new object();
        private readonly Dictionary<string, List<LamellaSite>> lamellaSites = new Dictionary<string, List<LamellaSite>>();
        private readonly Dictionary<string, List<AreaOfInterest>> areasOfInterest = new Dictionary<string, List<AreaOfInterest>>();
        private readonly Dictionary<string, List<SiteOfInterest>> sitesOfInterest = new Dictionary<string, List<SiteOfInterest>>();
        private readonly HashSet<ClientId> connectedClients = new HashSet<ClientId>();
        private string selectedChannelId = string.Empty;
        private string selectedInstanceId;
        private List<BatchPosition> selectedBatchPositions = new List<BatchPosition>();

        /// <summary>
        /// Starts the server on 127.0.0.1; port 0 takes a free port (see Port).
        /// </summary>
        public TomographyGrpcServerStandIn(int port = 0)
        {
            server = new Server
            {
                Services =
                {
                    MapsService.BindService(new MapsServiceImpl(this)),
                    SystemService.BindService(new SystemServiceImpl(this))
                },
                Ports = { new ServerPort("127.0.0.1", port, ServerCredentials.Insecure) }
            };
            server.Start();
            Port = server.Ports.First().BoundPort;
        }

        public int Port { get; }

        /// <summary>
        /// The number of Send calls taken so far.
        /// </summary>
        public int SendCount { get; private set; }

        public List<LamellaSite> LamellaSites(string projectName) => Get(lamellaSites, projectName);

        public List<AreaOfInterest> AreasOfInterest(string projectName) => Get(areasOfInterest, projectName);

        public List<SiteOfInterest> SitesOfInterest(string projectName) => Get(sitesOfInterest, projectName);

        public bool IsConnected(ClientId clientId)
        {
            lock (stateLock)
            {
                return connectedClients.Contains(clientId);
            }
        }

        /// <summary>
        /// What the tomography side does when its user selects a channel with a batch-position
        /// file (instanceId null: no file selected).
        /// </summary>
        public void SelectChannel(string channelId, string instanceId, IEnumerable<BatchPosition> batchPositions)
        {
            lock (stateLock)
            {
                selectedChannelId = channelId;
                selectedInstanceId = instanceId;
                selectedBatchPositions = batchPositions.ToList();
            }
        }

        public void Dispose()
        {
            server.ShutdownAsync().Wait();
        }

        private List<T> Get<T>(Dictionary<string, List<T>> store, string projectName)
        {
            lock (stateLock)
            {
                return store.TryGetValue(projectName, out var items) ? items.ToList() : null;
            }
        }

        private SendReply Store<T>(Dictionary<string, List<T>> store, string projectName, IEnumerable<T> items)
        {
            lock (stateLock)
            {
                SendCount++;
                if (string.IsNullOrEmpty(projectName))
                {
                    return new SendReply { Success = false, Message = "No project name." };
                }

                store[projectName] = items.ToList();
                return new SendReply { Success = true, Message = $"{store[projectName].Count} received for {projectName}." };
            }
        }

        private class MapsServiceImpl : MapsService.MapsServiceBase
        {
            private readonly TomographyGrpcServerStandIn owner;

            public MapsServiceImpl(TomographyGrpcServerStandIn owner)
            {
                this.owner = owner;
            }

            public override Task<SendReply> SendLamellaSites(SendLamellaSitesRequest request, ServerCallContext context) =>
                Task.FromResult(owner.Store(owner.lamellaSites, request.ProjectName, request.LamellaSites));

            public override Task<SendReply> SendAreasOfInterest(SendAreasOfInterestRequest request, ServerCallContext context) =>
                Task.FromResult(owner.Store(owner.areasOfInterest, request.ProjectName, request.AreasOfInterest));

            public override Task<SendReply> SendSitesOfInterest(SendSitesOfInterestRequest request, ServerCallContext context) =>
                Task.FromResult(owner.Store(owner.sitesOfInterest, request.ProjectName, request.SitesOfInterest));

            public override Task<GetBatchPositionsReply> GetBatchPositionsFromSelectedChannel(GetBatchPositionsRequest request, ServerCallContext context)
            {
                lock (owner.stateLock)
                {
                    var reply = new GetBatchPositionsReply { SelectedChannelId = owner.selectedChannelId, InstanceId = owner.selectedInstanceId };
                    reply.BatchPositions.AddRange(owner.selectedBatchPositions);
                    return Task.FromResult(reply);
                }
            }
        }

        private class SystemServiceImpl : SystemService.SystemServiceBase
        {
            private readonly TomographyGrpcServerStandIn owner;

            public SystemServiceImpl(TomographyGrpcServerStandIn owner)
            {
                this.owner = owner;
            }

            public override Task<ConnectReply> Connect(ConnectRequest request, ServerCallContext context)
            {
                lock (owner.stateLock)
                {
                    // An unnamed client is refused; a client that connects again stays connected.
                    if (request.ClientId == ClientId.Unspecified)
                    {
                        return Task.FromResult(new ConnectReply { Success = false });
                    }

                    owner.connectedClients.Add(request.ClientId);
                    return Task.FromResult(new ConnectReply { Success = true });
                }
            }

            public override Task<DisconnectReply> Disconnect(DisconnectRequest request, ServerCallContext context)
            {
                lock (owner.stateLock)
                {
                    owner.connectedClients.Remove(request.ClientId);
                    return Task.FromResult(new DisconnectReply());
                }
            }
        }
    }
}
