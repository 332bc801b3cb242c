/*
 * Computes the stage position of a tile's center from its column and row, treating the layer
 * origin as the center of the grid. The position is then rotated about that origin by the scan
 * rotation. Z and the rotation and tilt axes are copied from the origin when present and left null
 * otherwise.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;
using System;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    public class TileStagePositionCalculator : ITileStagePositionCalculator
    {
        public Position Calculate(ITile tile, ITileLayer parentTileLayer)
        {
            // The step between tile centers is the field size reduced by the overlap fraction; for
            // example, a 100 µm HFW with 0.1 overlap gives a 90 µm step.
            var horizontalDistanceBetweenTiles = parentTileLayer.TileHfw.Meters * (1.0 - parentTileLayer.HorizontalOverlap);
            var verticalDistanceBetweenTiles = parentTileLayer.TileVfw.Meters * (1.0 - parentTileLayer.VerticalOverlap);
            // Spans measure center to center, so n columns give n−1 steps; with 3 columns and a 90
            // µm step the span is 180 µm.
            var totalTilesWidthInMeters = horizontalDistanceBetweenTiles * (parentTileLayer.Columns - 1);
            var totalTilesHeightInMeters = verticalDistanceBetweenTiles * (parentTileLayer.Rows - 1);
            var tilingCenterX = parentTileLayer.Origin.X.Value.Meters;
            var tilingCenterY = parentTileLayer.Origin.Y.Value.Meters;
            // Column 0 sits half the span left of the origin and row 0 half the span above it;
            // continuing the example, column 0 is at origin − 90 µm and column 2 at origin + 90
            // µm.
            var leftmostTileX = (tilingCenterX - (totalTilesWidthInMeters / 2.0));
            var topTileY = (tilingCenterY + (totalTilesHeightInMeters / 2.0));
            var unrotatedTileX = leftmostTileX + (tile.Column * horizontalDistanceBetweenTiles);
            // Y decreases as the row index grows, while X increases with the column.
            var unrotatedTileY = topTileY - (tile.Row * verticalDistanceBetweenTiles);
            var temp_x = unrotatedTileX - tilingCenterX;
            var temp_y = unrotatedTileY - tilingCenterY;
            // Standard 2D rotation of the offset from the origin by the scan rotation; at zero
            // rotation the offsets are unchanged.
            var cos_r = Math.Cos(parentTileLayer.ScanRotation.Radians);
            var sin_r = Math.Sin(parentTileLayer.ScanRotation.Radians);
            var rotatedTileX = cos_r * temp_x - sin_r * temp_y + tilingCenterX;
            var rotatedTileY = sin_r * temp_x + cos_r * temp_y + tilingCenterY;
            Length? x = Length.FromMeters(rotatedTileX);
            Length? y = Length.FromMeters(rotatedTileY);
            Length? z = parentTileLayer.Origin.Z.HasValue ? Length.FromMeters(parentTileLayer.Origin.Z.Value.Meters) : null;
            Angle? r = parentTileLayer.Origin.R.HasValue ? Angle.FromRadians(parentTileLayer.Origin.R.Value.Radians) : null;
            Angle? t = parentTileLayer.Origin.AT.HasValue ? Angle.FromRadians(parentTileLayer.Origin.AT.Value.Radians) : null;
            Angle? b = parentTileLayer.Origin.BT.HasValue ? Angle.FromRadians(parentTileLayer.Origin.BT.Value.Radians) : null;

            return new Position(x, y, z, r, t, b);
        }
    }
}
