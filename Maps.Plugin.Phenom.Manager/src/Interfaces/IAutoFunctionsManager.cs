using System.Collections.Generic;
using Maps.Plugin.Phenom.Manager.Autofunctions;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// The auto function manager interface.
    /// </summary>
    public interface IAutoFunctionsManager
    {
        /// <summary>
        /// The list of available auto function handle by the manager.
        /// </summary>
        List<IAutoFunction> AvailableAutoFunctions { get; }
    }
}
