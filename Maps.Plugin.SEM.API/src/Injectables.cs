/*
 * Declares the contracts through which other plug-ins extend the SEM plug-in's tile set
 * acquisition. Every contract here except the validation one carries a Guid id from
 * IExternalInjectable. Most are asked per tile set, through a ForTileSet check or a tile set id
 * argument, and several report back through progress, activity or change events. Together they
 * cover extra data per tile, actions around tile sets and tiles, copying, template handling,
 * validation, time, disk space and image count estimates, and auto functions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.SEM.API.Injectables
{
    /// <summary>Anything another plug-in injects into the SEM plug-in is known by its id.</summary>
    public interface IExternalInjectable
    {
        Guid Id { get; }
    }

    /// <summary>Acquires extra data for each tile after the SEM images of the tile are taken.</summary>
    public interface IExternalTileAcquisition : IExternalInjectable
    {
        bool RequiresExternalScanModeToBeSet { get; }

        event EventHandler<double> ProgressChanged;

        event EventHandler<string> CurrentActivityDescriptionChanged;

        bool ForTileSet(Guid tileSetId);

        /// <summary>
        /// Receives the tile's column and row together with the SEM images already taken for it.
        /// The token allows a long acquisition to be cancelled.
        /// </summary>
        void Acquire(Guid tileSetId, int tileX, int tileY, List<ISemImage> semImages, CancellationToken cancellationToken);
    }

    /// <summary>Actions run before and after a tile set and each of its tiles.</summary>
    public interface IExternalAcquisitionActions : IExternalInjectable
    {
        event EventHandler<double> ProgressChanged;

        event EventHandler<string> CurrentActivityDescriptionChanged;

        bool ForTileSet(Guid tileLayerGuid);

        void PerformTileSetPreAcquisitionAction(Guid tileLayerGuid, CancellationToken cancellationToken);

        /// <summary>
        /// Post actions receive the SEM acquisition result of the tile set or tile just acquired.
        /// </summary>
        void PerformTileSetPostAcquisitionAction(Guid tileLayerGuid, SemAcquisitionResult semAcquisitionResult, CancellationToken cancellationToken);

        void PerformTilePreAcquisitionAction(Guid tileLayerGuid, int column, int row, CancellationToken cancellationToken);

        void PerformTilePostAcquisitionAction(Guid tileLayerGuid, int column, int row, SemAcquisitionResult semAcquisitionResult, CancellationToken cancellationToken);
    }

    public interface IExternalTileSetCopyHandler : IExternalInjectable
    {
        /// <summary>
        /// Receives both the source tile set and its new copy, so data kept per tile set can be
        /// carried over.
        /// </summary>
        void Copy(ITileLayer originalTileSet, ITileLayer newTileSet);
    }

    public interface IExternalTileSetTemplateHandler : IExternalInjectable
    {
        List<ISemFactoryTemplateCreateParameters> CreateFactoryTemplates(string mode, Func<Guid, ITileSetTemplate> factoryTemplateCreation);

        void ApplyTileSetToTemplate(ITileLayer tileLayer, ITileSetTemplate template);

        void ApplyTemplateToTileSet(Guid semTemplateId, ITileLayer newTileSet);

        void DeleteTileSetTemplate(Guid semTemplateId);

        void SaveTileSetTemplate(Guid tileSetIdFromTemplate);

        void PrepareTileSetTemplate(Guid sourceTileSetId, Guid tileSetIdFromTemplate, Guid semTemplateId);
    }

    public interface IExternalTileSetValidation
    {
        event EventHandler<Guid> ValidationRequested;

        /// <summary>
        /// Returns false and sets the reason when the tile set cannot be acquired.
        /// </summary>
        bool CanAcquire(Guid tileSetId, out string reasonCannotAcquire);

        /// <summary>
        /// Takes the scan resolutions as pixel sizes and returns the list to use for this tile set.
        /// </summary>
        List<Size> FilterScanResolutionsIfNeeded(Guid tileSetId, List<Size> existingResolutions);

        bool Is16BitAcquisitionForced(Guid tileSetId, out string reason);

        /// <summary>
        /// Besides the reason, returns an action that takes a tile set id, for reverting the
        /// change.
        /// </summary>
        bool IsAutoContrastDisabled(Guid tileSetId, out string reason, out Action<Guid> revertChangeAction);
    }

    public interface IExternalTileTimeEstimation : IExternalInjectable
    {
        /// <summary>
        /// Raised with the id of the tile set whose estimate changed.
        /// </summary>
        event EventHandler<Guid> TimeEstimationChanged;

        TimeSpan GetEstimatedTimeForTile(Guid tileSetId);
    }

    public interface IExternalDiskSpaceEstimation : IExternalInjectable
    {
        event EventHandler DiskSpaceEstimationChanged;

        DataSize GetSpaceEstimation(ITileLayer tileLayer);
    }

    public interface IExternalAcquisitionInfo : IExternalInjectable
    {
        event EventHandler ExternalAcquisitionInfoChanged;

        int NumberOfImagesToAcquire(ITileLayer tileLayer);
    }

    /// <summary>
    /// An auto function the SEM plug-in runs at the given frequency; the SEM plug-in hands it the
    /// common actions (stage, reduced-area images) when it is registered.
    /// </summary>
    public abstract class ExternalAutoFunction : IExternalInjectable
    {
        public abstract Guid Id { get; }

        public abstract AutoFunctionFrequency AutoFunctionFrequency { get; }

        /// <summary>
        /// Settable from outside and assigned nowhere here, so it stays null until the SEM plug-in
        /// sets it.
        /// </summary>
        public ICommonActions CommonActions { get; set; }

        public abstract bool ForTileSet(Guid tileSetId);

        public abstract void Execute(Guid tilesetId);
    }
}
