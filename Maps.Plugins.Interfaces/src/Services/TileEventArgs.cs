/*
 * Event payload wrapping one changed ITile, assigned in the constructor; handlers can read it but
 * not replace it.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class TileEventArgs : EventArgs
    {
        public TileEventArgs(ITile tile)
        {
            Tile = tile;
        }

        /// <summary>
        /// the changed tile
        /// </summary>
        public ITile Tile { get; private set; }    
    }
}
