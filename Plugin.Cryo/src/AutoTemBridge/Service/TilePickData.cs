/*
 * An immutable record of a single pick on a tile layer. It holds the tile's row and column, a
 * normalized X and Y position and the image's quantified metadata. The constructor sets every
 * value once, and nothing changes them afterwards.
 */
using Rendario.Common.Metadata;
using Maps.Plugins.Interfaces;

namespace Plugin.Cryo.AutoTemBridge.Service
{
    internal class TilePickData
    {
        public TilePickData(
            ITileLayer tileLayer, 
            int row, 
            int column, 
            double normXPos, 
            double normYPos,
            MetadataQuantified imageMetadata)
        {
            TileLayer = tileLayer;
            Row = row;
            Column = column;
            NormalizedXPos = normXPos;
            NormalizedYPos = normYPos;
            ImageMetadata = imageMetadata;
        }

        public ITileLayer TileLayer { get; }
        public int Row { get; }
        public int Column { get; }
        /// <summary>
        /// The constructor stores the caller's value as given, with no range check or conversion.
        /// </summary>
        public double NormalizedXPos { get; }
        public double NormalizedYPos { get; }
        public MetadataQuantified ImageMetadata { get; }
    }
}
