/*
 * Turns a tile grid size and a TileAcquisitionOrder into a list of zero-based tile indices in
 * visiting order, with Point.X as the column and Point.Y as the row. OrderTiles dispatches to one
 * private builder per order. The builders share no state, and each returns a new list. Raster and
 * serpentine walk the rows from top to bottom, spiral-in peels the outer ring inward from the
 * top-left corner, and spiral-out grows outward from the middle tile. Both spiral builders use
 * List.Contains to skip tiles they reach a second time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Maps.Plugins.DataTypes.Utilities
{
    public static class TileAcquisitionOrderCalculator
    {
        /// <summary>
        /// Counts of zero or less give an empty list for raster, serpentine and spiral-in.
        /// </summary>
        public static List<Point> OrderTiles(int nTilesInX, int nTilesInY, TileAcquisitionOrder acquisitionOrder)
        {
            switch (acquisitionOrder)
            {
                case TileAcquisitionOrder.SpiralIn:
                    return AddTilesInSpiralInOrder(nTilesInX, nTilesInY);
                case TileAcquisitionOrder.SpiralOut:
                    return AddTilesInSpiralOutOrder(nTilesInX, nTilesInY);
                case TileAcquisitionOrder.Serpentine:
                    return AddTilesInSerpentineOrder(nTilesInX, nTilesInY);
                case TileAcquisitionOrder.Raster:
                    return AddTilesInRasterOrder(nTilesInX, nTilesInY);
            }
            // Reached only for values cast from integers that match none of the cases, such as
            // (TileAcquisitionOrder)7.
            throw new NotImplementedException($"Implementation for acquisition order {acquisitionOrder} is missing.");
        }

        private static List<Point> AddTilesInRasterOrder(int nTilesInX, int nTilesInY)
        {
            List<Point> tileIndices = new List<Point>();
            // Row-major order: for 3 by 2 tiles the result is (0,0),(1,0),(2,0),(0,1),(1,1),(2,1).
            for (int row = 0; row < nTilesInY; row++)
            {
                for (int col = 0; col < nTilesInX; col++)
                {
                    tileIndices.Add(new Point(col, row));
                }
            }
            return tileIndices;
        }

        private static List<Point> AddTilesInSerpentineOrder(int nTilesInX, int nTilesInY)
        {
            List<Point> tileIndices = new List<Point>();
            for (int row = 0; row < nTilesInY; row++)
            {
                for (int col = 0; col < nTilesInX; col++)
                {
                    int forwardOrBackwards = col;
                    // Odd rows run right to left, so with 3 columns row 1 yields columns 2, 1, 0
                    // and each tile sits next to the one before it.
                    if (row % 2 == 1)
                    {
                        forwardOrBackwards = nTilesInX - 1 - col;
                    }
                    tileIndices.Add(new Point(forwardOrBackwards, row));
                }
            }
            return tileIndices;
        }

        private static List<Point> AddTilesInSpiralInOrder(int nTilesInX, int nTilesInY)
        {
            List<Point> tileIndices = new List<Point>();
            /* top - starting row index 
               bottom - ending row index 
               left - starting column index 
               right - ending column index */
            int top = 0;
            int bottom = nTilesInY - 1;
            // Each pass takes the outer ring of the remaining rectangle and then shrinks all four
            // bounds by one; the loop stops once either pair of bounds crosses. For 3 by 3 the
            // first pass adds eight border tiles and the second adds the centre (1,1).
            for (int left = 0, right = nTilesInX - 1; top <= bottom && left <= right; top++, bottom--, left++, right--)
            {
                /* The first row from
                   the remaining rows */
                for (int col = left; col <= right; col++)
                {
                    tileIndices.Add(new Point(col, top));
                }

                /* The last column from
                   the remaining columns */
                for (int row = top + 1; row < bottom; row++)
                {
                    // Rows run strictly between top and bottom, so this loop adds neither corner
                    // of the right column; the top row already added the top-right corner and the
                    // bottom-row loop adds the bottom-right one.
                    tileIndices.Add(new Point(right, row));
                }

                /* The last row from
                   the remaining rows */
                for (int col = right; col > left; col--)
                {
                    Point nextPosition = new Point(col, bottom);
                    // The check matters when a single row is left (top equals bottom), because
                    // this loop then walks tiles the top row already added; a 3 by 1 grid would
                    // otherwise list (2,0) and (1,0) twice.
                    if (!tileIndices.Contains(nextPosition)) { tileIndices.Add(nextPosition); }
                }

                /* The first column from
                   the remaining columns */
                for (int row = bottom; row > top; row--)
                {
                    Point nextPosition = new Point(left, row);
                    // When a single column is left (left equals right), this loop walks tiles the
                    // right-column loop already added, and the check drops them.
                    if (!tileIndices.Contains(nextPosition)) { tileIndices.Add(nextPosition); }
                }
            }
            return tileIndices;
        }

        private static List<Point> AddTilesInSpiralOutOrder(int nTilesInX, int nTilesInY)
        {
            int cellCount = nTilesInX * nTilesInY;

            int minX = 0;
            int minY = 0;
            int maxX = nTilesInX;
            int maxY = nTilesInY;

            List<Point> positionList = new List<Point>();

            int currentMove = 1;
            // Starts at the middle tile, taking the lower of the two middle indices for an even
            // count: 5 gives 2, and 4 gives 1 after the adjustment below.
            int xPosition = (int)Math.Floor(nTilesInX / 2.0);
            if (nTilesInX % 2 == 0)
            {
                xPosition = (nTilesInX / 2) - 1;
            }

            int yPosition = (int)Math.Floor(nTilesInY / 2.0);
            if (nTilesInY % 2 == 0)
            {
                yPosition = (nTilesInY / 2) - 1;
            }
            positionList.Add(new Point(xPosition, yPosition));
            // Each round moves +x then +y by currentMove steps, grows currentMove, moves -x then
            // -y, and grows it again, giving leg lengths 1,1,2,2,3,3 and so on.
            while (positionList.Count < cellCount)
            {
                for (int i = 0; i < currentMove; ++i)
                {
                    // maxX and maxY are exclusive bounds; a step that would leave the grid ends
                    // that leg early and leaves the position on the edge.
                    if (xPosition + 1 >= maxX) { break; }

                    xPosition++;
                    Point nextPosition = new Point(xPosition, yPosition);
                    // Once legs are clipped, later legs walk back over listed tiles, which are
                    // skipped. In a 4 by 2 grid the third rightward leg passes (1,0) and (2,0)
                    // again before adding (3,0), which follows (0,0) in the list without being
                    // next to it.
                    if (!positionList.Contains(nextPosition)) { positionList.Add(nextPosition); }
                }
                for (int i = 0; i < currentMove; ++i)
                {
                    if (yPosition + 1 >= maxY) { break; }
                    yPosition++;
                    Point nextPosition = new Point(xPosition, yPosition);
                    if (!positionList.Contains(nextPosition)) { positionList.Add(nextPosition); }
                }

                ++currentMove;

                for (int i = 0; i < currentMove; ++i)
                {
                    if (xPosition - 1 < minX) { break; }
                    xPosition--;
                    Point nextPosition = new Point(xPosition, yPosition);
                    if (!positionList.Contains(nextPosition)) { positionList.Add(nextPosition); }
                }
                for (int i = 0; i < currentMove; ++i)
                {
                    if (yPosition - 1 < minY) { break; }
                    yPosition--;
                    Point nextPosition = new Point(xPosition, yPosition);
                    if (!positionList.Contains(nextPosition)) { positionList.Add(nextPosition); }
                }

                ++currentMove;
            }
            return positionList;
        }
    }
}
