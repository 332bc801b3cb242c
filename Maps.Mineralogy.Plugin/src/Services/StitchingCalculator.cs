/*
 * Turns a tile layer's stitching result into pixel positions for its tiles.
 * GetStitchingPositionsWithOffset lists every tile that has stitch info, shifted by a given
 * offset. FindTopLeftCropLossOffset computes such an offset from the tiles of the top-left
 * occupied row and column. Both ask the stitching service for the result again on each call.
 */
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Point = System.Drawing.Point;

namespace Maps.Mineralogy.Plugin.Services
{
    public class StitchingCalculator : IStitchingCalculator
    {
        private readonly IStitchingService stitchingService;

        /// <summary>
        /// Start value for the maxima below; it is returned unchanged when no tile contributes,
        /// e.g. (-10000, -10000) for a layer with no stitched tiles.
        /// </summary>
        private const int MaxNegativeCropOffset = -10000;

        public StitchingCalculator(IStitchingService stitchingService)
        {
            this.stitchingService = stitchingService;
        }

        /// <summary>
        /// Grid cells without stitch info are skipped. The shift is truncated to int, so a stitched
        /// X of 10.7 with offset X 0.2 gives 10.
        /// </summary>
        public List<Tile> GetStitchingPositionsWithOffset(ITileLayer tileLayer, PointF offset)
        {
            var stitchingResult = stitchingService.GetStitchingResult(tileLayer);
            var stitchingPositions = new List<Tile>();
            for (int col = 0; col < tileLayer.Columns; col++)
            {
                for (int row = 0; row < tileLayer.Rows; row++)
                {
                    var tileInfo = stitchingResult.GetStitchedTileInfo(row, col);
                    if (tileInfo != null)
                    {
                        Point stitchingPosition = new Point(
                            (int)(tileInfo.StitchedPosition.X - offset.X),
                            (int)(tileInfo.StitchedPosition.Y - offset.Y)
                            );
                        stitchingPositions.Add(new Tile(new Point(col, row), stitchingPosition, tileInfo.ImageSize));
                    }
                }
            }
            return stitchingPositions;
        }

        /// <summary>
        /// First finds the lowest column and the lowest row holding any tile, each found on its
        /// own. It then takes the largest stitched X among that column's tiles and the largest
        /// stitched Y among that row's tiles. Left-column X values 3, 5 and 2 give 5, so passing
        /// the result as offset moves that tile to X 0.
        /// </summary>
        public PointF FindTopLeftCropLossOffset(ITileLayer tileLayer)
        {
            var stitchingResult = stitchingService.GetStitchingResult(tileLayer);
            var offsetX = int.MaxValue;
            var offsetY = int.MaxValue;
            for (int col = 0; col < tileLayer.Columns; col++)
            {
                for (int row = 0; row < tileLayer.Rows; row++)
                {
                    var tileInfo = stitchingResult.GetStitchedTileInfo(row, col);
                    if (tileInfo != null)
                    {
                        if (col < offsetX)
                        {
                            offsetX = col;
                        }
                        if (row < offsetY)
                        {
                            offsetY = row;
                        }
                    }
                }
            }

            // With no tiles, offsetX and offsetY stay int.MaxValue, so neither loop runs.
            float offsetXOutOfDateCheck = MaxNegativeCropOffset;
            for (int row = offsetY; row < tileLayer.Rows; row++)
            {
                var tileInfo = stitchingResult.GetStitchedTileInfo(row, offsetX);
                if (tileInfo != null)
                {
                    if (tileInfo.StitchedPosition.X > offsetXOutOfDateCheck)
                    {
                        offsetXOutOfDateCheck = tileInfo.StitchedPosition.X;
                    }
                }
            }

            float offsetYOutOfDateCheck = MaxNegativeCropOffset;
            for (int col = offsetX; col < tileLayer.Columns; col++)
            {
                var tileInfo = stitchingResult.GetStitchedTileInfo(offsetY, col);
                if (tileInfo != null)
                {
                    if (tileInfo.StitchedPosition.Y > offsetYOutOfDateCheck)
                    {
                        offsetYOutOfDateCheck = tileInfo.StitchedPosition.Y;
                    }
                }
            }

            return new PointF(offsetXOutOfDateCheck, offsetYOutOfDateCheck);

        }
    }
}
