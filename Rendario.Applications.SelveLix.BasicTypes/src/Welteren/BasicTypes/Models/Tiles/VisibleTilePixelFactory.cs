using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Utils;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Welteren.BasicTypes.Models.Tiles
{
    public partial class VisibleTilePixelFactory
    {
        /// <summary>
        ///     Explanation of the visible-tile-pixels algorithm:
        ///     For each pixel in the current tile, we score the "closeness with respect to each edge" of all tiles that could
        ///     potentially overlap that pixel location.  Whichever tile gets the "global best" score gets the point.
        ///     Specifically, when a pixel location overlaps multiple tiles, we build a "score table" for all the tiles touching
        ///     that point, with each column being the tile, the rows being.  The table basically looks something like this:
        ///     Our Tile | Top Left | Top | Top Right | Right | Bottom Right | etc
        ///     Left     |
        ///     TopLeft  |
        ///     Top      |
        ///     Etc      |
        ///     So we basically compare our tile with all the other tiles in the group (except the diagonals).    Because of
        ///     relative symmetry, we don't have to compare i.e "bottom" with "top"; that's just wasted time.
        ///     The lookups can be very complicated depending on tile layout; we just look for all tiles that would potentially
        ///     overlap a pixel in our tile, then for each global pixel location; we score it "as measured from each edge".
        ///     You can think of this as each pixel being connected by "rubber-bands" to the edge of each tile, and the rubber
        ///     band stickiness is inversely proportional to the distance(s) to the nearest tile's edge(s).    Whichever tile edge
        ///     is "stickier" wins for that pixel.
        ///     If we're the "global maxima" for that pixel, then we add it to the list of points included for the visible tile
        ///     area.
        ///     One nice thing about these rubber bands is we don't care much about which rows/columns are which exactly; we just
        ///     want to max out the distance between all tiles that would contend for that pixel.
        ///     There are some funky cases with regions containing holes that would create funky extra rows/columns in tile
        ///     stitching, but this simple algorithm takes care of all that.
        /// </summary>
        public static List<Rectangle> CalculateAcquisitionTileVisibleArea(Tile tile, Rectangle stitchedImageBounds, IEnumerable<Tile> allTiles)
        {
            // Cells set to true are pixels that another tile won. Pixels outside the stitched
            // bounds, or not shared with any tile, stay false.
            bool[,] pixels = CalculateOverlappingPixels(tile, allTiles, stitchedImageBounds);
            List<Rectangle> visibleParts;
            using (var region = new Region(tile.Region))
            {
                // Clipping to the stitched image first keeps the result from reaching outside the
                // final image.
                region.Intersect(stitchedImageBounds);
                int height = pixels.GetLength(0);
                int width = pixels.GetLength(1);
                for (int y = 0; y < height; y++)
                {
                    int startX = -1;
                    for (int x = 0; x < width; x++)
                    {
                        // Despite the name, true here means the pixel was lost, and each run of
                        // such pixels is cut out of the region.
                        bool ourPixel = pixels[y, x];
                        if (!ourPixel)
                        {
                            if (startX != -1)
                            {
                                // Pixels are excluded as one horizontal run per row rather than
                                // one at a time, which keeps the number of Exclude calls down.
                                var skip = new Rectangle(tile.Region.X + startX, tile.Region.Y + y, x - startX, 1);
                                region.Exclude(skip);
                                startX = -1;
                            }
                        }
                        else
                        {
                            if (startX == -1) // new run 
                            {
                                startX = x;
                            }
                        }
                    }

                    // A run that reaches the row's right edge has no false pixel to close it, so
                    // it is flushed here.
                    if (startX != -1) // always force the last run of a line to get skipped
                    {
                        var skip = new Rectangle(tile.Region.X + startX, tile.Region.Y + y, width - startX, 1);
                        region.Exclude(skip);
                    }
                }

                // The identity matrix reads the scans in the region's own global coordinates.
                // Truncate turns the float rectangles into integer ones.
                visibleParts = region
                    .GetRegionScans(new System.Drawing.Drawing2D.Matrix())
                    .Select(Rectangle.Truncate)
                    .ToList();
            }

            return visibleParts;
        }

        private static readonly PointComparerYThenX _tileOrderingForIdenticalAmbiguousTiles = new PointComparerYThenX();
        private static readonly ScoreAndPointComparerYThenX TileSorter = new ScoreAndPointComparerYThenX();

        private static bool[,] CalculateOverlappingPixels(Tile tile, IEnumerable<Tile> allTiles, Rectangle stitchedImageBounds)
        {
            // 
            // Find the touching tiles, note that these only need to be computed once on the first pass, but I'm just too lazy to cache them.
            //
            IList<Tile> allOtherTilesUs = FindOverlappingTiles(tile, allTiles);

            // Only tiles whose Region intersects ours can contest any of our pixels.
            var ourTile = new TilePixelBoundaryCloseness(tile);
            var other = allOtherTilesUs.Select(t => new TilePixelBoundaryCloseness(t)).ToList();
            // Indexed [y, x] in local coordinates, the same layout the caller reads.
            bool[,] visited = new bool[tile.Region.Height, tile.Region.Width];
            PointsAndTilesOverlappingUs data = ComputeListOfCoordinatesToTest(ourTile, other, stitchedImageBounds);
            // per pixel state
            var tilesOverlappingThisPoint = new TilePixelBoundaryCloseness[data.OtherTilesThatOverlap.Count + 1]; // +1 for us
            var allTileScores = new TileScore[tilesOverlappingThisPoint.Length + 1];
            
            //
            // For each point in the tile, determine whether we're the winner or loser:
            //
            for (int i = 0; i < data.ListOfPointsOverlappingMultipleTiles.Count; i++)
            {
                Point globalPixelCoordinate = data.ListOfPointsOverlappingMultipleTiles[i];
                bool weWin = IsGLobalPixelInsideOurTile(
                    ref globalPixelCoordinate,
                    ourTile,
                    data.OtherTilesThatOverlap,
                    tilesOverlappingThisPoint,
                    allTileScores);

                // Only lost pixels are marked. Won pixels and untested pixels stay false and stay
                // visible.
                if (!weWin)
                {
                    Point localPixelCoordinate = ourTile.ConvertToLocalCoordinate(ref globalPixelCoordinate);
                    visited[localPixelCoordinate.Y, localPixelCoordinate.X] = true;
                }
            }

            return visited;
        }

        private sealed class PointsAndTilesOverlappingUs
        {
            public List<Point> ListOfPointsOverlappingMultipleTiles { get; }
            public List<TilePixelBoundaryCloseness> OtherTilesThatOverlap { get; }

            public PointsAndTilesOverlappingUs(int initialCapacity)
            {
                ListOfPointsOverlappingMultipleTiles = new List<Point>(initialCapacity);
                OtherTilesThatOverlap = new List<TilePixelBoundaryCloseness>(8); // 8 neighbors
            }
        }

        private static PointsAndTilesOverlappingUs ComputeListOfCoordinatesToTest(
            TilePixelBoundaryCloseness ourTile,
            List<TilePixelBoundaryCloseness> otherTiles,
            Rectangle stitchedImageBounds)
        {
            Rectangle ourBounds = ourTile.CurrentTile.Region;
            // Capacity for every pixel of our tile, the most that can be listed.
            var result = new PointsAndTilesOverlappingUs(ourBounds.Height * ourBounds.Width);
            // Tracks which local pixels are already listed, so a pixel shared by several
            // neighbours is tested only once.
            var allPointsOverlappingEachTileDetector = new bool[ourBounds.Height, ourBounds.Width];
            foreach (TilePixelBoundaryCloseness otherTile in otherTiles)
            {
                Rectangle intersection = otherTile.CurrentTile.Region;
                intersection.Intersect(ourBounds);
                // Overlap outside the stitched image is never tested, because the region is
                // clipped to those bounds anyway.
                intersection.Intersect(stitchedImageBounds);
                if (!intersection.IsEmpty)
                {
                    // A neighbour is kept only if it shares pixels inside the stitched image. The
                    // scratch arrays are sized from this list.
                    result.OtherTilesThatOverlap.Add(otherTile);
                    Point[] pointsInRectangle = intersection.GetAllPointsAsArray();
                    foreach (Point point in pointsInRectangle)
                    {
                        Point globalPixelCoordinate = point;
                        Point localPixelCoordinate = ourTile.ConvertToLocalCoordinate(ref globalPixelCoordinate);
                        if (!allPointsOverlappingEachTileDetector[localPixelCoordinate.Y, localPixelCoordinate.X])
                        {
                            result.ListOfPointsOverlappingMultipleTiles.Add(globalPixelCoordinate);
                            allPointsOverlappingEachTileDetector[localPixelCoordinate.Y, localPixelCoordinate.X] = true;
                        }
                    }
                }
            }

            return result;
        }

        private static bool IsGLobalPixelInsideOurTile(
            ref Point globalPixelCoordinate,
            TilePixelBoundaryCloseness ourTile,
            List<TilePixelBoundaryCloseness> otherTiles,
            TilePixelBoundaryCloseness[] tilesOverlappingThisPoint,
            TileScore[] allTileScores)
        {
            int startCount = 0;
            // The last slot is reserved for our own tile, so the loop visits every other tile
            // exactly once.
            for (int i = 0; i < tilesOverlappingThisPoint.Length - 1; i++)
            {
                TilePixelBoundaryCloseness tile = otherTiles[i];
                if (tile.CurrentTile.RegionContains(ref globalPixelCoordinate))
                {
                    tilesOverlappingThisPoint[startCount] = tile;
                    startCount++;
                }
            }
            // No other tile covers this pixel, so it stays ours without scoring.
            if (startCount == 0)
            {
                return true;
            }

            // Our tile goes in last. Each tile in the group is scored against every other tile in
            // the group, not only against us.
            tilesOverlappingThisPoint[startCount++] = ourTile;

            for (int i = 0; i < startCount; i++)
            {
                // we compare ourselves against every other tile and get the min score, then max out by ourselves
                TilePixelBoundaryCloseness tile1 = tilesOverlappingThisPoint[i];
                // A tile's score is its worst pairwise result. The pixel goes to the tile whose
                // worst result is highest.
                double score = ComputeScoreForTile(tile1, tilesOverlappingThisPoint, startCount, ref globalPixelCoordinate);
                var result = new TileScore
                {
                    Tile = tile1,
                    Score = score,
                };
                allTileScores[i] = result;
            }

            // Only the first startCount entries are current. Later slots hold values from earlier
            // pixels.
            TileScore v = allTileScores.MaxByReplacement(TileSorter, startCount);
            // Compares by reference, so the winner must be the same wrapper instance as ourTile.
            bool weWin = ReferenceEquals(v.Tile, ourTile);
            return weWin;
        }

        private sealed class PixelScoreComparison
        {
            public double OurScore;
            public double TheirScore;

            public override string ToString()
            {
                return $"{Math.Round(OurScore, 1)} vs {Math.Round(TheirScore, 1)}";
            }
        }

        private static double ComputeScoreForTile(
            TilePixelBoundaryCloseness ourTile,
            TilePixelBoundaryCloseness[] allTilesOverlappingPointIncludingUs,
            int numTilesOverlappingIncludingUs,
            ref Point globalPixelCoordinate)
        {
            // If no other tile is in the group, the score stays at double.MaxValue. In practice at
            // least one other tile is always present by this point.
            var minScore = double.MaxValue;

            for (int i = 0; i < numTilesOverlappingIncludingUs; i++)
            {
                TilePixelBoundaryCloseness currentTile = allTilesOverlappingPointIncludingUs[i];
                if (ReferenceEquals(currentTile, ourTile))
                {
                    continue;
                }

                // Picks the edge of ours that faces the other tile. Its opposite is the facing
                // edge on their side.
                TilePixelBoundaryCloseness.Boundary requiredBoundary = ComputeAppropriateTileBoundaryToCompare(ourTile, currentTile);
                TilePixelBoundaryCloseness.Boundary oppositeBoundary = TilePixelBoundaryCloseness.GetOppositeBoundary(ref requiredBoundary);
                PixelScoreComparison comparison = ChooseBetweenAdjacentTiles(ourTile, currentTile, ref globalPixelCoordinate, ref requiredBoundary, ref oppositeBoundary);
                double scoreForThisComparison = comparison.OurScore;
                minScore = Math.Min(minScore, scoreForThisComparison);
            }

            return minScore;
        }

        /// <summary>
        ///     When comparing two tiles, we don't care about the other boundaries, just these two.
        /// </summary>
        private static TilePixelBoundaryCloseness.Boundary ComputeAppropriateTileBoundaryToCompare(TilePixelBoundaryCloseness us, TilePixelBoundaryCloseness them)
        {
            // Position in the grid comes from TileX and TileY, not from pixel coordinates.
            if (us.CurrentTile.TileY == them.CurrentTile.TileY)
            {
                // same row
                if (us.CurrentTile.TileX >= them.CurrentTile.TileX)
                {
                    // they're to our left
                    return TilePixelBoundaryCloseness.Boundary.Left; // we compare "left" distance from them with "right" from us
                }
                else
                {
                    return TilePixelBoundaryCloseness.Boundary.Right; //they're to our right
                }
            }
            else if (us.CurrentTile.TileX == them.CurrentTile.TileX)
            {
                // same column
                if (us.CurrentTile.TileY >= them.CurrentTile.TileY)
                {
                    // they're above us
                    return TilePixelBoundaryCloseness.Boundary.Top;
                }
                else
                {
                    return TilePixelBoundaryCloseness.Boundary.Bottom; // they're below us
                }
            }
            else
            {
                // Another row and another column
                if (us.CurrentTile.TileX < them.CurrentTile.TileX
                    && us.CurrentTile.TileY < them.CurrentTile.TileY)
                {
                    return TilePixelBoundaryCloseness.Boundary.BottomRight;
                }
                else if (us.CurrentTile.TileX > them.CurrentTile.TileX
                         && us.CurrentTile.TileY < them.CurrentTile.TileY)
                {
                    return TilePixelBoundaryCloseness.Boundary.BottomLeft;
                }
                else if (us.CurrentTile.TileX > them.CurrentTile.TileX
                         && us.CurrentTile.TileY > them.CurrentTile.TileY)
                {
                    return TilePixelBoundaryCloseness.Boundary.TopLeft;
                }
                else if (us.CurrentTile.TileX < them.CurrentTile.TileX
                         && us.CurrentTile.TileY > them.CurrentTile.TileY)
                {
                    return TilePixelBoundaryCloseness.Boundary.TopRight;
                }
                else
                {
                    throw new NotImplementedException("Logic error computing boundary");
                }
            }
        }

        private static IList<Tile> FindOverlappingTiles(Tile tile, IEnumerable<Tile> allTiles)
        {
            var allTilesWeTouch = new List<Tile>();
            foreach (Tile t in allTiles)
            {
                // Tiles are matched by TileId, so a second Tile object with our id is skipped as
                // well.
                if (tile.TileId == t.TileId)
                {
                    continue;
                }
                // Tiles that only touch at an edge do not intersect and are not returned.
                if (t.Region.IntersectsWith(tile.Region))
                {
                    allTilesWeTouch.Add(t);
                }
            }

            return allTilesWeTouch;
        }

        private sealed class TileScore
        {
            public TilePixelBoundaryCloseness Tile;
            public double Score;
        }

        private sealed class ScoreAndPointComparerYThenX : IComparer<TileScore>
        {
            /// <summary>
            /// Sorts by higher Score first. Equal scores fall back to the smaller TileId Y, then
            /// the smaller X, so every tile that scores the same pixel breaks the tie the same way.
            /// </summary>
            public int Compare(TileScore o1, TileScore o2)
            {
                double score1 = o1.Score;
                double score2 = o2.Score;
                if (score1 > score2)
                {
                    return -1;
                }
                else if (score1 < score2)
                {
                    return 1;
                }
                else
                {
                    Point p1 = o1.Tile.CurrentTile.TileId;
                    Point p2 = o2.Tile.CurrentTile.TileId;
                    if (p1.Y != p2.Y)
                    {
                        // Subtraction is fine here because tile grid indices are small.
                        return p1.Y - p2.Y;
                    }
                    else
                    {
                        return p1.X - p2.X;
                    }
                }
            }
        }
    }
}
