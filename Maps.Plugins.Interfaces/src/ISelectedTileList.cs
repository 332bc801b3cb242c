/*
 * Named, observable list of selected tiles with a fixed Guid. Tiles are added one at a time or in
 * bulk, and the list can be cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// A named list of selected tiles
    /// </summary>
    public interface ISelectedTileList : INotifyPropertyChanged
    {
        Guid Guid { get; }

        string Name { get; set; }

        /// <summary>
        /// Tiles are added as ITile but exposed only as TileCoord values.
        /// </summary>
        IEnumerable<TileCoord> SelectedTiles { get; }

        void ClearTiles();

        void AddTile(ITile tile);

        void AddTiles(IEnumerable<ITile> tiles);
    }
}
