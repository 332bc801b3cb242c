/*
 * Auto-update contract: a user enable flag, an update check returning a bool, progress, and
 * update-available and update-ready states, each with a change event, plus Update. It is
 * disposable, so its owner must dispose it.
 */
namespace Maps.Plugins.Interfaces.Services.AutoUpdateService;
public interface IAutoUpdateService : IDisposable
{
    bool IsEnabledByUser { get; set; }
    bool CheckForUpdate();
    double Progress { get; }
    event EventHandler ProgressChanged;
    bool IsUpdateAvailable { get; }
    event EventHandler IsUpdateAvailableChanged;
    bool IsUpdateReady { get; }
    Version NewVersion { get; }
    event EventHandler IsUpdateReadyChanged;
    void Update();
}
