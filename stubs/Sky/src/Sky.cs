// Stand-in for the Sky service framework (service discovery, RPC channels, logging scopes) and
// the vibration management service client reached through it. This machine runs no Sky service
// discovery: the machine has no running products, so no vibration manager is ever found and the
// code goes on without one.
using System;
using System.Collections.Generic;

namespace Sky.Logging
{
    public enum TraceLevel
    {
        NONE,
        ERRORS,
        RAW_MESSAGES
    }

    public interface ILogger
    {
    }

    public sealed class EmptyLogger : ILogger
    {
    }
}

namespace Sky.ServiceDiscovery.Model
{
    public enum ProductState
    {
        Stopped,
        Running
    }

    public sealed class RunningProductData
    {
        public string RunId { get; set; }

        public IList<string> Tags { get; set; } = new List<string>();

        public ProductState Status { get; set; }
    }
}

namespace Sky.ServiceDiscovery
{
    using Sky.ServiceDiscovery.Model;

    public interface IServiceDiscoveryProvider : IDisposable
    {
        string GetMachineId();

        IEnumerable<RunningProductData> GetRunningProductsByMachineId(string machineId);

        Uri GetServiceAddress(string runId, string serviceName);
    }

    /// <summary>
    /// Product service discovery of this machine: no products are registered.
    /// </summary>
    public sealed class ServiceDiscoveryProvider : IServiceDiscoveryProvider
    {
        private readonly List<RunningProductData> _products = new List<RunningProductData>();

        public ServiceDiscoveryProvider(Uri address)
        {
            Address = address;
        }

        public Uri Address { get; }

        public string GetMachineId() => Environment.MachineName;

        public IEnumerable<RunningProductData> GetRunningProductsByMachineId(string machineId) =>
            machineId == Environment.MachineName ? _products : new List<RunningProductData>();

        public Uri GetServiceAddress(string runId, string serviceName) =>
            throw new KeyNotFoundException($"No service {serviceName} runs under {runId}.");

        public void Dispose()
        {
        }
    }
}

namespace Sky.RootServiceDiscovery
{
    public sealed class ServiceAddress
    {
        public ServiceAddress(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }

    public sealed class ServiceDiscoveryClient : IDisposable
    {
        public ServiceDiscoveryClient(Uri address)
        {
            Address = address;
        }

        public Uri Address { get; }

        public static Uri GetDefaultAddress() => new Uri("http://127.0.0.1:5000/");

        public ServiceAddress GetServiceDiscoveryServiceAddress() => new ServiceAddress(new Uri(Address, "servicediscovery"));

        public void Dispose()
        {
        }
    }
}

namespace Sky.Rpc
{
    using Sky.Logging;

    public interface IChannel
    {
        void Disconnect();
    }

    public interface IScope
    {
    }

    public static class ChannelFactory
    {
        public static IChannel CreateAndConnectChannel(Uri address) =>
            throw new InvalidOperationException($"No Sky service listens at {address}.");
    }

    public static class ScopeFactory
    {
        public static IScope CreateScope(string name, ILogger logger) => new Scope();

        private sealed class Scope : IScope
        {
        }
    }
}

namespace VibrationManagement
{
    using Sky.Logging;
    using Sky.Rpc;

    public enum VibrationState
    {
        Unavailable,
        NotVibrating,
        Vibrating
    }

    public interface IVibrationClient
    {
        event EventHandler<bool> VibrationAvoidedChanged;
        event EventHandler<VibrationState> StateChanged;
        void StartPrepareToAvoidVibration();
        void WaitForPrepareToAvoidVibration(int? timeoutInSeconds);
        void StartAvoidVibration();
        void WaitForAvoidVibration(int? timeoutInSeconds);
        void AllowVibration();
        bool IsVibrationAvoided();
        VibrationState GetState();
    }

    public interface IAutomaticAvoidVibration
    {
        event EventHandler<bool> AutomaticAvoidVibrationEnabledChanged;
        void EnableAutomaticAvoidVibration();
        void DisableAutomaticAvoidVibration();
        bool IsAutomaticAvoidVibrationEnabled();
    }

    public interface IVibrationManager
    {
        TraceLevel TraceLevel { get; set; }
        IVibrationClient RegisterVibrationClient(string clientName);
        IAutomaticAvoidVibration GetAutomaticAvoidVibration();
        void Disconnect();
    }

    public static class ClientVibrationManagerFactory
    {
        public static IVibrationManager CreateVibrationManager(IChannel channel, IScope scope) =>
            throw new InvalidOperationException("No vibration management service is connected.");
    }
}
