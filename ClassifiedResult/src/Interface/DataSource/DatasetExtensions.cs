/*
 * Compares two data sets for equal pixel size and an identical tile grid. It throws rather than
 * returning false when either set, or either set's tile provider, is null.
 */
using System;

namespace ClassifiedResult.Interface.DataSource
{
    public static class DatasetExtensions
    {
        public static bool HasIdenticalSizeAs(this IDataSet reference, IDataSet other)
        {
            if (reference == null || other == null)
            {
                throw new ArgumentNullException(nameof(other), "Cannot check equality if one argument is null");
            }

            if (reference.TileProvider == null || other.TileProvider == null)
            {
                throw new ArgumentNullException(nameof(other), "Cannot check equality if one object doesn't return a tile provider");
            }

            // Both overall dimensions and the tile layout must agree, because two sets of equal
            // width and height can still differ in tile size or in row and column counts.
            var sizeMatches = reference.Width == other.Width && reference.Height == other.Height;
            var tilesMatch = reference.TileProvider.HasSameTileDimensionsAs(other.TileProvider);
            var result = sizeMatches && tilesMatch;
            return result;
        }
    }
}
