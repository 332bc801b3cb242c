/*
 * Manages the connection to an external instrument service and, by extending that service's
 * interface, also exposes its operations. Connection state, whether it can connect, timeout and
 * retry status each come with a matching change event. Connect and TestBrukerConnection are
 * asynchronous, while Disconnect is not. Calls into the service can be routed through
 * ExecuteBrukerFunctionWithRetry, with or without a return value.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BrukerService.Interface;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IBrukerConnectionService : IDisposable, IBrukerService
    {
        bool IsConnected { get; }
        event EventHandler IsConnectedChanged;
        bool CanConnect { get; }
        event EventHandler CanConnectChanged;
        bool ConnectionTimedOut { get; }
        event EventHandler ConnectionTimedOutChanged;
        IBrukerService GetBrukerService();
        Task Connect();
        Task TestBrukerConnection();
        void Disconnect();
        string ConnectionStatusMessage { get; }
        void ManuallyRestartConnectionVerificationTimer();
        CancellationToken CancellationToken { get; set; }
        bool IsRetrying { get; }
        event EventHandler IsRetryingChanged;
        void ExecuteBrukerFunctionWithRetry(Action action);
        T ExecuteBrukerFunctionWithRetry<T>(Func<T> action);
    }
}
