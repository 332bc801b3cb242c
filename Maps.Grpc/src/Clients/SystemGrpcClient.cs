using System;
using Grpc.Core;
using Maps.Grpc.Common;

namespace Maps.Grpc.Clients
{
    /// <summary>
    /// Announces this client to the data exchange server and signs it off again.
    /// </summary>
    public class SystemGrpcClient
    {
        private readonly SystemService.SystemServiceClient client;
        private readonly ClientId clientId;

        public SystemGrpcClient(ServerApiPoint serverApiPoint, ClientId clientId)
        {
            client = new SystemService.SystemServiceClient(serverApiPoint.Channel);
            this.clientId = clientId;
        }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Returns false when the server cannot be reached or refuses the client.
        /// </summary>
        public bool Connect()
        {
            try
            {
                IsConnected = client.Connect(new ConnectRequest { ClientId = clientId }, deadline: Deadline()).Success;
            }
            catch (RpcException)
            {
                IsConnected = false;
            }

            return IsConnected;
        }

        public void Disconnect()
        {
            if (!IsConnected)
            {
                return;
            }

            try
            {
                client.Disconnect(new DisconnectRequest { ClientId = clientId }, deadline: Deadline());
            }
            catch (RpcException)
            {
            }

            IsConnected = false;
        }

        internal static DateTime Deadline() => DateTime.UtcNow.AddSeconds(10);
    }
}
