/*
 * Creates and copies tile layers. Plugins can register functions under their Guid whose shapes
 * match the create call (parameters in, layer out) and the copy call (parameters and source layer
 * in, layer out).
 */
using System;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Interfaces.Services;

public interface ITileLayerCreationService
{
    ITileLayer CreateTileLayer(TileLayerCreationParameters parameters);

    ITileLayer CreateCopyOfTileLayer(TileCopyParameters parameters, ITileLayer layerToCopy);

    void RegisterTileCreateHandler(Guid pluginGuid, Func<TileLayerCreationParameters, ITileLayer> createTileLayerCall);

    void RegisterTileCopyHandler(Guid pluginGuid,
        Func<TileCopyParameters, ITileLayer, ITileLayer> copyTileLayerCall);
}
