using System;
using System.Collections.Generic;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Autofunctions;
using Maps.Plugins.Interfaces;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager.Autofunctions
{
    /// <summary>
    /// Interface of an auto function, ensure all the information needed are available.
    /// </summary>
    public interface IAutoFunction
    {
        /// <summary>
        /// The type of auto function.
        /// </summary>
        AutoFunctionType Type { get; }

        /// <summary>
        /// The auto function guid.
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// The display name of the auto function.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The auto function action.
        /// </summary>
        Action<IPhenomMicroscopeManager> AutoFunctionAction { get; }

        /// <summary>
        /// List of allowed modes of acquisition.
        /// </summary>
        IList<AutoFunctionMode> AllowedModes { get; }
    }
}
