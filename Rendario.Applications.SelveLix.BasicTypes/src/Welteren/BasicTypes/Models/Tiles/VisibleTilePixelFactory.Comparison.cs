using System.Drawing;

namespace Welteren.BasicTypes.Models.Tiles
{
    public partial class VisibleTilePixelFactory
    {
        /// <summary>
        /// Each tile scores the pixel by its distance from its own edge that faces the other tile:
        /// the further inside a tile the pixel lies, the higher that tile's score.
        /// </summary>
        private static PixelScoreComparison ChooseBetweenAdjacentTiles(TilePixelBoundaryCloseness ourTile, TilePixelBoundaryCloseness theirTile,
            ref Point globalPixelCoordinate, ref TilePixelBoundaryCloseness.Boundary ourBoundary, ref TilePixelBoundaryCloseness.Boundary theirBoundary)
        {
            return new PixelScoreComparison
            {
                OurScore = ourTile.GetDistanceFromBoundary(ref globalPixelCoordinate, ref ourBoundary),
                TheirScore = theirTile.GetDistanceFromBoundary(ref globalPixelCoordinate, ref theirBoundary),
            };
        }
    }
}
