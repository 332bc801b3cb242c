/*
 * Identifies a particle and its tileset, and gives its bounds both as a rectangle and as separate
 * minimum and maximum x and y integers.
 */
using System;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public interface IParticle
    {
        Guid Id { get; }
        Guid TilesetId { get; }
        Rectangle RegionBounds { get; }
        int RegionBounds_MinX { get; }
        int RegionBounds_MinY { get; }
        int RegionBounds_MaxX { get; }
        int RegionBounds_MaxY { get; }
    }
}
