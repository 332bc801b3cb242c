using System;
using Maps.Common.PerseusBase;

namespace Maps.Plugin.Phenom.Manager.Jobs.Interfaces
{
    /// <summary>
    /// A job that quantifies the EDS data of an acquired tile set again, for a new set of elements.
    /// </summary>
    public interface IPhenomTileSetEdsReprocessingJob : IJob
    {
        Guid TileLayerGuid { get; }

        bool Contains(Guid layerGuid);
    }
}
