using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Stored geometry of one holder, with a timestamp and a version.
    /// </summary>
    public interface IHolderDefinition
    {
        string Name { get; }

        Guid HolderGuid { get; }

        DateTime DefinitionTimeStamp { get; }

        Version DefinitionVersion { get; }

        /// <summary>
        /// Returns the specific offset to the default geometry definition. If zero, use the default.
        /// </summary>
        Position HolderOffset { get; }

        /// <summary>
        /// The fiducials to be used in alignment
        /// </summary>
        IDictionary<Guid, IFiducialDefition> FiducialDefinitions { get; }
    }
}
