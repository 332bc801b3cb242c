using Grpc.Core;

namespace Maps.Grpc.Clients
{
    /// <summary>
    /// The address of the Maps data exchange server and the one channel that all clients of it share.
    /// </summary>
    public class ServerApiPoint
    {
        private Channel channel;

        public ServerApiPoint(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; }

        public int Port { get; }

        public Channel Channel => channel ?? (channel = new Channel(Host, Port, ChannelCredentials.Insecure));

        public void Shutdown()
        {
            channel?.ShutdownAsync().Wait();
            channel = null;
        }
    }
}
