/*
 * Mutable record of one finished tile: layer Guid, image path, and its row, column, plane, channel
 * and time frame indices; the empty constructor leaves all of these at their defaults for setters
 * to fill.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class TileAcquisitionFinishedEventArgs : EventArgs
    {
        public Guid TileLayerGuid { get; set; }
        public string FullTileImagePath { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public int Plane { get; set; }
        public int Channel { get; set; }
        public int TimeFrame { get; set; }

        public TileAcquisitionFinishedEventArgs()
        {
        }
    }
}
