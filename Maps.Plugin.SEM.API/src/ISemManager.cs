using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Plugin.SEM.Interoperability
{
    /// <summary>
    /// The SEM plug-in's microscope manager as other plug-ins get it from the service locator.
    /// Stage and imaging members are added by their users.
    /// </summary>
    public interface ISemManager : IMicroscopeManager
    {
        ISemStage Stage { get; }

        ISemImaging Imaging { get; }

        void MoveTo(object sender, Position stagePosition);
    }
}
