/*
 * Minimal fiducial identity made of a Guid and a name.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public interface IFiducialInfo
    {
        Guid FiducialGuid { get; }

        string Name { get; }
    }
}
