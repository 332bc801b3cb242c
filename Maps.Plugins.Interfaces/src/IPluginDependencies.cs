using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Plugin ordering data, as lists of plugin guids.
    /// </summary>
    public interface IPluginDependencies
    {
        /// <summary>
        /// Guids of the plugins this plugin depends on.
        /// </summary>
        IList<Guid> PluginDependencies
        {
            get;
        }

        // A Is dependant on B for initialization: A needs to be initialized after B.
        IList<Guid> InitializationDependencies
        {
            get;
        }

    }
}
