/*
 * Reports simulation mode and is told when plugins have been initialized; it is disposable.
 */
namespace Maps.Plugins.Interfaces.Services.IsSimulationService;

public interface IIsSimulationService: IDisposable
{
    bool IsSimulation { get; }
    void MarkPluginsInitialized();
}
