using System.Configuration;

namespace Maps.Grpc.Clients
{
    /// <summary>
    /// Makes the server address from the application settings MapsGrpcServerHost and
    /// MapsGrpcServerPort; the data exchange server runs on this machine by default.
    /// </summary>
    public class ServerApiPointFactory
    {
        public const string HostSetting = "MapsGrpcServerHost";
        public const string PortSetting = "MapsGrpcServerPort";
        public const string DefaultHost = "127.0.0.1";
        public const int DefaultPort = 50151;

        public ServerApiPoint Create()
        {
            var host = ConfigurationManager.AppSettings[HostSetting];
            var port = int.TryParse(ConfigurationManager.AppSettings[PortSetting], out var configuredPort) ? configuredPort : DefaultPort;
            return new ServerApiPoint(string.IsNullOrEmpty(host) ? DefaultHost : host, port);
        }
    }
}
