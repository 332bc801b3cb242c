/*
 * Pairs a SEM tile-set template Guid, which is read-only here, with mineralogy parameters that can
 * be read and replaced.
 */
using System;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Template
{
    public interface IMineralogyTileSetTemplate
    {
        Guid SemTileSetTemplateId { get; }
        IMineralogyTileSetParameters TileSetParameters { get; set; }
    }
}
