using Maps.Plugins.Interfaces;

namespace Rendario.Applications.Perseus.Plugin.SEM.Interoperability
{
    /// <summary>
    /// The SEM plug-in's microscope manager as other plug-ins get it from the service locator.
    /// Stage and imaging members are added by their users.
    /// </summary>
    public interface ISemManager : IMicroscopeManager
    {
    }
}
