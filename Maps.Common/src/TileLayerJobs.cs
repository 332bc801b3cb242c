using System;
using Maps.Common.PerseusBase;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// A job that works on one tile layer.
    /// </summary>
    public interface ITileLayerJob : IJob
    {
        Guid TileLayerGuid { get; }

        bool Contains(Guid layerGuid);
    }

    /// <summary>
    /// A job the host can ask which layers it touches, e.g. before a layer is deleted.
    /// </summary>
    public interface IQueryTileLayerJob
    {
        bool ContainsAnotherLayerExcept(Guid layerGuid);
    }
}
