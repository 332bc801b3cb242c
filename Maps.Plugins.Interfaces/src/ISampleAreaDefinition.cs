/*
 * Describes one sample area of a holder by Guid and name, with its location, center, size and
 * shape, and whether it is a reference point.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Describes a sample area of a holder
    /// </summary>
    public interface ISampleAreaDefinition
    {
        Guid Guid { get; }

        string Name { get; }

        bool IsReferencePoint { get; }

        Position Location { get; }

        Position Center { get; }

        Length Height { get; }

        Length Width { get; }

        /// <summary>
        /// Tells whether the area is circular.
        /// </summary>
        bool IsCircular { get; }
    }
}
