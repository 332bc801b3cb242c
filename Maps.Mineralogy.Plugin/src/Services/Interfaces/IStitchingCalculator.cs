/*
 * Computes tile stitching positions shifted by a floating-point offset, and the top-left offset
 * lost to cropping for a tile layer.
 */
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IStitchingCalculator
    {
        List<Tile> GetStitchingPositionsWithOffset(ITileLayer tileLayer, PointF offset);
        PointF FindTopLeftCropLossOffset(ITileLayer tileLayer);
    }
}
