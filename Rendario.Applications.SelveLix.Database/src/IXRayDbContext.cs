using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Diagnostics.CodeAnalysis;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum;
using Welteren.BasicTypes.Models.EdsCalibration;
using Welteren.BasicTypes.Models.MeasurementDuration;
using Welteren.BasicTypes.Models.MeasuredPoint;
using Welteren.BasicTypes.Models.Particles;
using Welteren.BasicTypes.Models.Recipe;
using Welteren.BasicTypes.Models.SegmentationSettings;
using Welteren.BasicTypes.Models.Tiles;
using IBatchAcquisitionWriter = Rendario.Applications.SelveLix.BasicTypes.MineralDatabase.IBatchAcquisitionWriter;
using Welteren.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models.ParticlesSeparation;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using System.Data.SQLite;
using Welteren.Report.Types;

namespace Rendario.Applications.SelveLix.Database
{
    /// <summary>
    /// X-Ray acquisition results database
    /// </summary>
    public interface IXRayDbContext : IMeltetraDbContext, IDisposable
    {
        /// <summary>
        /// Also inherits every reference-data set from IMeltetraDbContext, so one context serves both
        /// the reference and the acquisition tables.
        /// </summary>
        DbSet<AcquisitionTiles> AcquisitionTiles { get; }
        DbSet<ReclassifyActions> RequestedReclassifyActions { get; }
        IDbSet<TileSetIdLookup> TileSetIdLookup { get; }
        IDbSet<TileSet> TileSets { get; }
        IDbSet<Fiducial> Fiducials { get; }
        IDbSet<StagePosition> StagePositions { get; }
        IDbSet<TileSetResults> TileSetsResults { get; }
        IDbSet<MeasuredPoint> MeasuredPoints { get; }
        IDbSet<MeasuredPointSpatialLookup> MeasuredPointsLookup { get; }
        IDbSet<MeasuredPointParticleLookup> MeasuredPointParticleLookup { get; }
        IDbSet<ParticleCompositionProperty> ParticleCompositionProperties { get; }
        IDbSet<QuantifiedElement> QuantifiedElements { get; }
        IDbSet<RegionOfInterest> RegionsOfInterest { get; }
        IDbSet<ModalMinRecord> ModalMinRecords { get; }
        DbSet<ModalMinRoiRecord> RoiModalMinRecords { get; }
        DbSet<MineralAssociationRecord> MineralAssociationRecords { get; }
        IDbSet<ParticleProperties> ParticleProperties { get; }
        IDbSet<GrainAssociation> GrainAssociations { get; }
        /// <summary>
        /// The names ending in WithBackground mark sets that can include the background rows.
        /// Contrast GetGrainsForParticle, which documents that its list leaves out the background
        /// grain.
        /// </summary>
        DbSet<Particle> ParticlesWithBackground { get; }
        IDbSet<Grain> GrainsWithBackground { get; }
        IDbSet<GrainProperties> GrainProperties { get; }
        IDbSet<ParticleMineralProperty> ParticleMineralProperties { get; }
        IDbSet<ParticleFragment> ParticleFragments { get; }
        IDbSet<ParticleFragmentPorosity> ParticleFragmentPorosityData { get; }
        /// <summary>
        /// The Entity Framework configuration of this context. It lets callers change settings on a
        /// live instance.
        /// </summary>
        DbContextConfiguration Configuration { get; }
        IDbSet<PixelClassification> PixelClassifications { get; }
        IDbSet<PixelClassificationSpatialLookup> PixelClassificationLookup { get; }
        IDbSet<ParticlesSeparationParametersEntry> ParticlesSeparationParams { get; }
        IDbSet<AcquisitionPerformance> AcquisitionPerformanceMetrics { get; }
        IDbSet<MeasurementDuration> MeasurementDurationData { get; }
        IDbSet<SegmentationSettings> AcquisitionSegmentationSettings { get; }
        IDbSet<GrainElementQuant> GrainElementQuantifications { get; }
        IDbSet<MeasuredPointGlobalView> MeasurementPointGlobalPosition { get; }
        IDbSet<MeasurementSize> MeasurementSizeView { get; }
        DbSet<AcquisitionTilePartVisible> AcquisitionTileVisibility { get; }
        IDbSet<EdsCalibrationModel> EdsCalibrationList { get; }
        IDbSet<EdsCalibrationMetadataModel> EdsCalibrationMetadataList { get; }
        /// <summary>
        /// The underlying connection. Commands run on it directly go around the context's change
        /// tracking.
        /// </summary>
        IDbConnection DbConnection { get; }
        /// <summary>
        /// The writer for batched inserts on this database. The field mapping per table is
        /// described by BatchEntityWriterObject.
        /// </summary>
        IBatchAcquisitionWriter BatchAcquisitionWriter { get; }

        /// <summary>
        /// Runs raw SQL text. Entities already tracked by the context may no longer match the rows
        /// this changes.
        /// </summary>
        void ExecuteSql(string sql);

        void LogSQLStatements();

        /// <summary>
        /// Takes a progress display, so callers can report progress while particle results are
        /// cleared.
        /// </summary>
        void ClearParticleResults(IProgressDisplay progressDisplay);

        /// <summary>
        /// Limited to the tileset given by tilesetId. Particle-level clearing is done by
        /// ClearParticleResults.
        /// </summary>
        void ClearCalculatedResults(Guid tilesetId, IProgressDisplay progressDisplay);

        /// <summary>
        /// Clears eds calibrations
        /// </summary>
        void ClearEdsCalibration(IProgressDisplay progressDisplay);

        /// <summary>
        /// Updates all acquisition_tile rows to the new TileSet ID
        /// </summary>
        void UpdateTileSetId(Guid previousId, Guid newId);

        /// <summary>
        /// Both parameters are optional. With the defaults, an empty message and a null display are
        /// passed.
        /// </summary>
        void SetupDatabaseTransactions(string progressStatusMessage = "", IProgressDisplay progressDisplay = null);

        /// <summary>
        /// When forceVacuum is false, the caller does not ask for a vacuum. Set it to true to
        /// request one.
        /// </summary>
        void SetupLargePageSize(bool forceVacuum = false);

        /// <summary>
        /// Migrates is not run to the first iomponent of the migration
        /// </summary>
        /// <returns>True if results has any particle assocition data</returns>
        bool CheckDatabaseContentsForInvalidParticleAssociationData();
        
        /// <summary>
        /// Get row count for this database table, table should be specified by class that has underscore notation as defined in dbcontext class
        /// In DbContext Assoc_Grain_To_Primary_Grain is mapped from GrainAssociation class
        /// </summary>
        long GetRowCount<T>(string optionalWhereClause = null);

        /// <summary>
        /// Update particle statuses with the new statuses provided
        /// </summary>
        void UpdateParticleStatuses(Dictionary<Guid, ParticleStatus> particleIdToStatus);

        /// <summary>
        /// Check if an index exists
        /// </summary>
        bool DatabaseIndexExists(string indexName);

        /// <summary>
        /// Check if an particular database table exists
        /// </summary>
        bool DatabaseTableExists(string tableName);

         /// <summary>
        /// Get the defined porosity settings either from the current porosity settings for this instrument,
        /// or the stored porosity settings for the current tileset or the default porosity settings supplied
        /// with the recipe.
        /// </summary>
        PorositySettings GetEffectivePorosityThreshold(RecipeId recipeId, TileSet tileset);

        /// <summary>
        /// Save the supplied particle's porosity rows and delete existing porosity rows for the particles.
        /// </summary>
        void SavePorosityAndDeleteExisting(IEnumerable<ParticleFragmentPorosity> porosity);
    }
}
