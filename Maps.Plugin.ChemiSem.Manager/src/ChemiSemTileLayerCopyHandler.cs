/*
 * Adapts tile-set copying to the host's external copy-handler contract. It forwards each Copy
 * call, with the source and destination unchanged, to the injected ChemiSemTileLayerManager, and
 * Id names the handler with a fixed GUID.
 */
using System;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class ChemiSemTileLayerCopyHandler : IExternalTileSetCopyHandler
    {
        private readonly ChemiSemTileLayerManager chemiSemTileLayerManager;

        public ChemiSemTileLayerCopyHandler(ChemiSemTileLayerManager chemiSemTileLayerManager)
        {
            this.chemiSemTileLayerManager = chemiSemTileLayerManager;
        }

        public Guid Id => PluginGuidsHolder.ChemiSemTileLayerCopyHandlerGuid;

        public void Copy(ITileLayer originalTileSet, ITileLayer newTileSet)
        {
            chemiSemTileLayerManager.Copy(originalTileSet, newTileSet);
        }
    }
}
