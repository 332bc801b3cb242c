/*
 * Declares the layer operations plugins use on the project tree: deleting, moving and reordering
 * layers, creating tile, group, annotation and image-pyramid layers, and finding layers and
 * parents by Guid. Most methods take a layer or its Guid together with a target ILayerGroup, which
 * can come from GetRootLayerGroups, CreateLayerGroup or FindParent. Pyramid creation and data-size
 * estimates take cancellation tokens. The events report added, moved and removed layers,
 * tile-layer resets and resizes, and channel and current-layer changes to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces.Services.DataImportService;

using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service provides general layer operations like copying,deleting , moving layers.
    /// </summary>
    public interface ILayersManagerService
    {
        void DeleteLayer(ILayer layer);
        /// <summary>
        /// When newLayerIndex is null, the position inside targetLayerGroup is left to the
        /// implementation.
        /// </summary>
        void MoveLayer(ILayer layer, ILayerGroup targetLayerGroup, int? newLayerIndex = null);
        void MoveLayerBack(ILayer layer);
        void MoveLayerForward(ILayer layer);
        ITileLayer CreateNewTileLayer(TileLayerCreationParameters parameters);
        ITileLayer CopyTileLayer(string name, ILayerGroup targetLayerGroup, Position position, ITileLayer tileLayerToCopy, Guid? newPluginGuid = null);       
        /// <summary>
        /// Only name is required; the other parameters default to null or false.
        /// </summary>
        ILayerGroup CreateLayerGroup(string name, ILayerGroup targetLayerGroup = null, bool hiddenInTreeview = false, LayerGroupCallback previewCreationCallback = null);
        /// <summary>
        /// Defaults: shown in the tree view, parent expanded, no centre crosshairs, and the display
        /// name checked.
        /// </summary>
        IAnnotationLayer CreateAnnotationLayer(string name, ILayerGroup targetLayerGroup, Position position, Angle layerRotation,
                                                      Length width, Length height, IAnnotationManager annotationManager, bool hiddenInTreeview = false, bool expandParent = true, bool withCenterCrosshairs = false, bool checkDisplayName = true);
        IImageLayer CreateImagePyramidLayer(string layerName, ILayerGroup targetGroup, string sourceImagePath,
            Position position, Angle rotation, Length hfw, IImageLayerManager imageLayerManager, bool addAsBackground = false);

        ILayer FindLayer(Guid layerGuid);
        ILayerGroup FindParent(Guid layerGuid);
		/// <summary>
		/// Generic form of FindParent, which is always typed as ILayerGroup; here T chooses the
		/// parent type.
		/// </summary>
		T FindNearestParentOfType<T>(Guid layerGuid);

        bool IsLayerInHiddenGroupLayer(ILayer layer);

        IEnumerable<ILayerGroup> GetRootLayerGroups();
        IEnumerable<ILayer> GetAllLayers();
       
        string VerifyLayerDisplayName(ILayer layer, string displayName);
        string GetTilesLocation(ITileLayer tileLayer);
        /// <summary>
        /// The result is a nullable Guid and failure text comes back through errorMessage, so
        /// callers check both; tracker and token carry progress and cancellation.
        /// </summary>
        Guid? CreatePyramidImageFrom(string imageLayerPath, IImageLayer inputImageLayer, IProgressTracker tracker, CancellationToken cancellationToken, out string errorMessage);
        /// <summary>
        /// Both size estimates run as tasks and honour a CancellationToken; a null
        /// channelsToProcess leaves the channel count to the implementation.
        /// </summary>
        Task<DataSize> EstimatePyramidDataSize(ITileLayer layer, CancellationToken cancellationToken, int? channelsToProcess = null);
        Task<DataSize> EstimateLayerCoreDataSize(ITileLayer layer, CancellationToken cancellationToken);

        ITileLayerManager GetTileLayerManager(ITileLayer tileLayer);
        /// <summary>
        /// numberSubtiles is unsigned, so a negative count cannot be passed.
        /// </summary>
        ITileLayer CreateSubTiles(ITileLayer currentTileLayer, ITile selectedTile, uint numberSubtiles, ILayerGroup targetGroup, ITileLayerManager tileLayerManager);
        void DeleteChannel(Guid layerGuid, Guid channelGuid);
        /// <summary>
        /// Batch form of DeleteChannel for one layer and several channel Guids.
        /// </summary>
        void DeleteChannels(Guid layerGuid, IEnumerable<Guid> channelGuids);

        /// <summary>
        /// LayerBeingRemoved and LayerRemoved are separate events, letting subscribers react before
        /// and after a removal.
        /// </summary>
        event EventHandler<LayerEventArgs> LayerBeingRemoved;
        event EventHandler<LayerEventArgs> LayerRemoved;
        event EventHandler<LayerEventArgs> LayerAdded;
        event EventHandler<LayerEventArgs> LayerMoved;
        event EventHandler<TileLayerEventArgs> TileLayerReset;
        event EventHandler<TileLayerPlaneEventArgs> TileLayerPlaneReset;
        event EventHandler<TileLayerResizedEventArgs> TileLayerResized;
        event EventHandler<TileLayerChangeEventArgs> TileLayerPropertyChanged;
        event EventHandler<TileLayerEventArgs> TileLayerAcquiredChanged;
        event EventHandler<TileLayerEventArgs> TilesQueuedStateInvalidated;
        event EventHandler CurrentLayerChanged;
        event EventHandler<ChannelChangeEventArgs> ChannelPropertyChanged;
        event EventHandler<ChannelGroupChangeEventArgs> ChannelGroupPropertyChanged;
    }
}
