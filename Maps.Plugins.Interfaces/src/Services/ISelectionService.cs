/*
 * Tracks selected layers and tiles plus a current layer and current tiles, each with its own
 * change event. SelectTile and SelectTiles take an append flag. SelectParentLayer returns an
 * ILayerGroup for the given layer.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces.Services;

public interface ISelectionService
{
    IList<ILayer> SelectedLayers { get; }
    IList<ITile> SelectedTiles { get; }
    ILayer CurrentLayer { get; }
    IList<ITile> CurrentTiles { get; }
    event EventHandler CurrentLayerChanged;
    event EventHandler CurrentTilesChanged;
    event EventHandler SelectedLayersChanged;
    event EventHandler SelectedTilesChanged;
    void SelectLayer(ILayer layer);
    ILayerGroup SelectParentLayer(ILayer layer);
    void SelectTile(ITile tile, bool append);
    void SelectTiles(IEnumerable<ITile> tiles, bool append);
    void ClearSelectedTiles();
}
