/*
 * Reports internet availability with a change event, whether a proxy is used, and the WebProxy to
 * use.
 */
namespace Maps.Plugins.Interfaces.Services.InternetService;

using System.Net;

public interface IInternetService
{
    bool IsInternetAvailable { get; }
    event EventHandler<EventArgs> IsInternetAvailableChanged;
    bool UseProxy { get; }
    WebProxy GetProxy();
}
