/*
 * Pairs a fiducial info object with a layer Guid.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System;

    public interface IFiducialSourceInfo
    {
        IFiducialInfo FiducialInfo { get; }
        Guid LayerGuid { get; }
    }
}
