/*
 * Mutable row and column pair for a tile, both 0-based, so default(TileCoord) is row 0, column 0.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public struct TileCoord
    {
        /// <summary>
        /// 0 based.
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// 0 based.
        /// </summary>
        public int Column { get; set; }
    }
}
