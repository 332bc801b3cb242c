using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Threading;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Plugin that owns a kind of tile layer; the per-layer queries are meant for layers it serves.
    /// </summary>
    public interface ITileLayerManager: IPluginInteroperability, IPluginDescriptor
    {
        string DisplayName
        {
            get;
        }

        string TileLayerDefaultName
        {
            get;
        }

        bool CanServe(ITileLayer layer);

        /// <summary>
        /// When this returns false, reasonWhyNot explains why.
        /// </summary>
        bool CanBeAcquired(ITileLayer layer, out string reasonWhyNot);

        bool CanBeSparse(ITileLayer layer);

        bool CanReacquireTiles(ITileLayer layer);

        bool CanBeExported(ITileLayer layer);

        bool CanBeSplit(ITileLayer layer);

        bool IsStitchingSupported(ITileLayer layer);

        bool IsScanRotationSupported
        {
            get;
        }

        /// <summary>
        /// Limits applying to the given layer.
        /// </summary>
        ITileLayerLimits GetLimits(ITileLayer layer);

        Color GetOutlineColor(ITileLayer layer);

        /// <summary>
        /// Raised when the value GetOutlineColor returns for a layer changes.
        /// </summary>
        event EventHandler<OutlineEventArgs> OutlineColorChanged;

        /// <summary>
        /// Can be cancelled through the token.
        /// </summary>
        Task<DataSize> EstimateDataSizeAsync(ITileLayer layer, CancellationToken cancellationToken);

        /// <summary>
        /// Returns no value; the estimate is delivered by other means.
        /// </summary>
        Task EstimateTimeNeededAsync(ITileLayer layer);

        void ApplyMicroscopeSettings(ITileLayer tileLayer);
        /// <summary>
        /// Returns a bool so the plugin can report whether it set up the layer from the template.
        /// </summary>
        bool OnCreateNewTileLayer(ITileLayer layer, ITileSetTemplate template);

        bool OnImportGrid(ITileLayer layer, ITileSetTemplate template);

        bool OnCopyGrid(ITileLayer srcLayer, ITileLayer destLayer);

        void OnExportLayer(ITileLayer sourceLayer, ITileLayer targetLayer, IConfigurationProvider targetProjectConfigurationProvider);

        /// <summary>
        /// Splits the source layer's channels into the target layers.
        /// </summary>
        void OnSplitChannels(ITileLayer source, ITileLayer[] targets);

        /// <summary>
        /// True when the layer must be cleared when the displayed plane changes.
        /// </summary>
        bool ClearOnDisplayPlaneChange(ITileLayer layer);

        /// <summary>
        /// Fired whenever CanCreateTileset changes.
        /// </summary>
        event EventHandler<bool> CanCreateTilesetChanged;

        /// <summary>
        /// Gets a value indicating whether this instance supports stage rotation.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is stage rotation supported; otherwise, <c>false</c>.
        /// </value>
        bool IsStageRotationSupported
        {
            get;
        }

        /// <summary>
        /// True if the default microscope isn't updating the TileLayers.
        /// </summary>
        bool IsUserCreatable
        {
            get;
        }

        /// <summary>
        /// Changes are announced through CanCreateTilesetChanged.
        /// </summary>
        bool CanCreateTileset
        {
            get;
        }

        /// <summary>
        /// Applies the the values from the parameters to the microscope, and calculates and returns a valid TilelayerCreationParameters
        /// Containing values that will be accepted by the microscope.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        PreviewTileLayerCreationParameters GetValidTileLayerCreationParameters(PreviewTileLayerCreationParameters parameters);

        /// <summary>
        /// Reports whether the given alignment type can be applied to the layer.
        /// </summary>
        bool CanAlign(AlignmentType alignmentType, ITileLayer tileLayer);

        /// <summary>
        /// Reports whether registration is available for the layer.
        /// </summary>
        bool IsRegistrationSupported(ITileLayer tileLayer);

        /// <summary>
        /// Called when the user removes tiles, given by row and column, from the acquisition queue.
        /// </summary>
        void HandleTilesDeQueuedByUser(List<(int, int)> tileRowCols, ITileLayer tileLayer);
    }
}
