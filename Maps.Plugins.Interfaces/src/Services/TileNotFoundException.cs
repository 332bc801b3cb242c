/*
 * Exception whose message names the layer Guid and the row and column at which no tile exists.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class TileNotFoundException : Exception
    {
        public TileNotFoundException(Guid layerGuid, int row, int column) : base(string.Format("Layer with guid {0} does not contain tile on row {1} and column {2}", layerGuid, row, column))
        { }
    }
}
