/*
 * Exposes an Entity Framework context over a SQLite database that holds acquisition tiles,
 * measured points, particle and grain classification, mineral definitions and report caches.
 * Factory takes a read or write lock from a shared ReaderWriterLockSlimTrace, depending on the
 * connect mode, and the context holds that lock until Dispose. SaveChanges is refused unless the
 * mode is Write. The bulk clear methods send ordered lists of raw SQL through ClearBulkTablesImpl
 * as one transaction on the context's own connection, reporting progress as they go, and can then
 * compact the database through SetupLargePageSize. Beside the change-tracked sets, helper methods
 * run direct SQL for row counts, schema checks and porosity replacement.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using Rendario.Applications.SelveLix.BasicTypes.Models.ParticlesSeparation;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.Database.BulkInsert;
using Welteren.BasicTypes.Models.Classification;
using Welteren.BasicTypes.Models.EdsCalibration;
using Welteren.BasicTypes.Models.MeasuredPoint;
using Welteren.BasicTypes.Models.MeasurementDuration;
using Welteren.BasicTypes.Models.Particles;
using Welteren.BasicTypes.Models.Recipe;
using Welteren.BasicTypes.Models.SegmentationSettings;
using Welteren.BasicTypes.Models.Tiles;
using Welteren.Report.Types;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Disposable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;

namespace Rendario.Applications.SelveLix.Database
{
	public class XRayDbContext : DbContext, IXRayDbContext, IMeltetraDbContext
	{
		/// <summary>
		/// Lock handed in by the constructor, normally the read or write lock taken in Factory; the
		/// context owns it and releases it at the end of Dispose.
		/// </summary>
		private readonly IDisposable _dbLock;

		/// <summary>
		/// Target of LogSQL: a file named sql.log in the roaming application data folder, set in
		/// the constructor.
		/// </summary>
		private string _sqlLogFile;

		private List<DbEntityEntry> relationshipEntryToValidate;

		#region Data Sets

		/// <summary>
		/// Each set property calls Set&lt;T&gt;() on every read and returns the context's set for
		/// that entity type; no set is cached in a field. Some are exposed as DbSet and some as
		/// IDbSet.
		/// </summary>
		public DbSet<AcquisitionTiles> AcquisitionTiles
		{
			get { return Set<AcquisitionTiles>(); }
		}

		public DbSet<ReclassifyActions> RequestedReclassifyActions
		{
			get { return Set<ReclassifyActions>(); }
		}

		public IDbSet<TileSetIdLookup> TileSetIdLookup
		{
			get { return Set<TileSetIdLookup>(); }
		}

		public IDbSet<TileSet> TileSets
		{
			get { return Set<TileSet>(); }
		}

		public IDbSet<Fiducial> Fiducials
		{
			get { return Set<Fiducial>(); }
		}

		public IDbSet<StagePosition> StagePositions
		{
			get { return Set<StagePosition>(); }
		}

		public IDbSet<TileSetResults> TileSetsResults
		{
			get { return Set<TileSetResults>(); }
		}

		public IDbSet<MeasuredPoint> MeasuredPoints
		{
			get { return Set<MeasuredPoint>(); }
		}

		public IDbSet<MineralProperty> MineralPropertyList
		{
			get { return Set<MineralProperty>(); }
		}

		public IDbSet<ElementColour> ElementColourList
		{
			get { return Set<ElementColour>(); }
		}

		public IDbSet<MeasuredPointSpatialLookup> MeasuredPointsLookup
		{
			get { return Set<MeasuredPointSpatialLookup>(); }
		}

		public IDbSet<MeasuredPointParticleLookup> MeasuredPointParticleLookup
		{
			get { return Set<MeasuredPointParticleLookup>(); }
		}

		public IDbSet<QuantifiedElement> QuantifiedElements
		{
			get { return Set<QuantifiedElement>(); }
		}

		public IDbSet<ParticleCompositionProperty> ParticleCompositionProperties
		{
			get { return Set<ParticleCompositionProperty>(); }
		}

		public IDbSet<GrainElementQuant> GrainElementQuantifications
		{
			get { return Set<GrainElementQuant>(); }
		}

		public IDbSet<MeasuredPointGlobalView> MeasurementPointGlobalPosition
		{
			get { return Set<MeasuredPointGlobalView>(); }
		}

		public IDbSet<MeasurementSize> MeasurementSizeView
		{
			get { return Set<MeasurementSize>(); }
		}

		public IDbSet<EdsCalibrationModel> EdsCalibrationList
		{
			get { return Set<EdsCalibrationModel>(); }
		}

		public IDbSet<EdsCalibrationMetadataModel> EdsCalibrationMetadataList
		{
			get { return Set<EdsCalibrationMetadataModel>(); }
		}

		public IDbSet<SegmentationSettings> AcquisitionSegmentationSettings
		{
			get { return Set<SegmentationSettings>(); }
		}

		public DbSet<AcquisitionTilePartVisible> AcquisitionTileVisibility
		{
			get { return Set<AcquisitionTilePartVisible>(); }
		}


		/// <summary>
		/// Created on first access to BatchAcquisitionWriter, then reused for the life of the
		/// context and disposed in Dispose.
		/// </summary>
		private BatchAcquisitionWriter batchAcquisitionWriter;

		public IBatchAcquisitionWriter BatchAcquisitionWriter
		{
			get
			{
				// Lazy creation with no locking, so the first access from two threads at once
				// could create two writers.
				if (batchAcquisitionWriter == null)
				{
					batchAcquisitionWriter = new BatchAcquisitionWriter(this);
				}
				return batchAcquisitionWriter;
			}
		}

		/// <summary>
		/// Sets the <paramref name="model"/> state in the context's change tracker to indicate that there are no unsaved changes.
		/// </summary>
		public void SetModelUnchanged(object model)
		{
			// Marks the tracked entry as Unchanged, so a later SaveChanges writes none of its
			// pending property edits.
			Entry(model).State = EntityState.Unchanged;
		}

		public void ExecuteSql(string sql)
		{
			// Runs the SQL straight against the database, outside the change tracker; already
			// tracked entities do not see its effects.
			Database.ExecuteSqlCommand(sql);
		}


		/// <summary>
		/// Hands out the same connection the context uses, so callers that open, close or dispose
		/// it change the context's connection too.
		/// </summary>
		public IDbConnection DbConnection
		{
			get { return Database.Connection; }
		}

		#endregion

		#region Minerology Theme Items

		public DbSet<Mineral> MineralsList
		{
			get { return Set<Mineral>(); }
		}

		public DbSet<MineralGrouping> MineralGroupingsList
		{
			get { return Set<MineralGrouping>(); }
		}

		public IDbSet<GroupingLevel> GroupingLevelList
		{
			get { return Set<GroupingLevel>(); }
		}

		public DbSet<MineralReferenceSpectrum> MineralReferenceSpectra
		{
			get { return Set<MineralReferenceSpectrum>(); }
		}

		public DbSet<ElementReferenceSpectrum> ElementReferenceSpectra
		{
			get { return Set<ElementReferenceSpectrum>(); }
		}

		public DbSet<ColorPaletteCategoryAssociation> ColorPaletteCategoryAssociationList
		{
			get { return Set<ColorPaletteCategoryAssociation>(); }
		}

		public DbSet<ElementPalette> ElementPalettes
		{
			get { return Set<ElementPalette>(); }
		}

		public DbSet<ElementalVariation> ElementVariationsList
		{
			get { return Set<ElementalVariation>(); }
		}

		public DbSet<MineralComponent> MineralComponentsList
		{
			get { return Set<MineralComponent>(); }
		}

		public DbSet<Recipe> RecipesList
		{
			get { return Set<Recipe>(); }
		}

		public DbSet<RuleSet> RuleSetsList
		{
			get { return Set<RuleSet>(); }
		}

		public DbSet<SolidSolution> SolidSolutionsList
		{
			get { return Set<SolidSolution>(); }
		}

		public DbSet<SolidSolutionCompositionalRangeDefinition> SolidSolutionCompositionalRangeList
		{
			get { return Set<SolidSolutionCompositionalRangeDefinition>(); }
		}

		public DbSet<PropertyDescriptor> PropertyDescriptorsList
		{
			get { return Set<PropertyDescriptor>(); }
		}

		public DbSet<Palette> PalettesList
		{
			get { return Set<Palette>(); }
		}

		public DbSet<MeltetraSpectrumProperty> SpectrumPropertyList
		{
			get { return Set<MeltetraSpectrumProperty>(); }
		}

		public DbSet<Category> CategoriesList
		{
			get { return Set<Category>(); }
		}

		#endregion

		#region Report Items

		public IDbSet<ModalMinRecord> ModalMinRecords
		{
			get { return Set<ModalMinRecord>(); }
		}

		public DbSet<ModalMinRoiRecord> RoiModalMinRecords
		{
			get { return Set<ModalMinRoiRecord>(); }
		}

		public DbSet<MineralAssociationRecord> MineralAssociationRecords
		{
			get { return Set<MineralAssociationRecord>(); }
		}

		public DbSet<ReportingSecondaryList> SecondaryLists
		{
			get { return Set<ReportingSecondaryList>(); }
		}

		public DbSet<ReportingGroup> ReportingGroups
		{
			get { return Set<ReportingGroup>(); }
		}

		public DbSet<ReportingGroupEntry> ReportingGroupEntries
		{
			get { return Set<ReportingGroupEntry>(); }
		}

		public DbSet<SumSpectrumMetadata> SumSpectrumMetadata
		{
			get { return Set<SumSpectrumMetadata>(); }
		}

		public DbSet<CompositionalRangeAssay> CompositionalRangeAssays
		{
			get { return Set<CompositionalRangeAssay>(); }
		}

		public DbSet<CompositionalRangeDeportment> CompositionalRangeDeportment
		{
			get { return Set<CompositionalRangeDeportment>(); }
		}

		public IDbSet<RegionOfInterest> RegionsOfInterest
		{
			get { return Set<RegionOfInterest>(); }
		}

		#endregion

		#region Classification

		public IDbSet<PixelClassification> PixelClassifications
		{
			get { return Set<PixelClassification>(); }
		}

		public IDbSet<PixelClassificationSpatialLookup> PixelClassificationLookup
		{
			get { return Set<PixelClassificationSpatialLookup>(); }
		}

		public IDbSet<ParticleProperties> ParticleProperties
		{
			get { return Set<ParticleProperties>(); }
		}

		public IDbSet<GrainAssociation> GrainAssociations
		{
			get { return Set<GrainAssociation>(); }
		}

		public DbSet<Particle> ParticlesWithBackground
		{
			get { return Set<Particle>(); }
		}

		public IDbSet<Grain> GrainsWithBackground
		{
			get { return Set<Grain>(); }
		}

		public IDbSet<GrainProperties> GrainProperties
		{
			get { return Set<GrainProperties>(); }
		}

		public IDbSet<ParticleMineralProperty> ParticleMineralProperties
		{
			get { return Set<ParticleMineralProperty>(); }
		}

		public IDbSet<ParticleFragment> ParticleFragments
		{
			get { return Set<ParticleFragment>(); }
		}

		public DbSet<BseCalibrationReference> BseCalibrationList
		{
			get { return Set<BseCalibrationReference>(); }
		}

		public DbSet<BseCalibrationEntry> BseCalibrationMeasurementList
		{
			get { return Set<BseCalibrationEntry>(); }
		}

		public IDbSet<ParticlesSeparationParametersEntry> ParticlesSeparationParams
		{
			get { return Set<ParticlesSeparationParametersEntry>(); }
		}
		#endregion

		#region Acquisition Performance
		public IDbSet<AcquisitionPerformance> AcquisitionPerformanceMetrics
		{
			get { return Set<AcquisitionPerformance>(); }
		}
		#endregion

		public IDbSet<MeasurementDuration> MeasurementDurationData
		{
			get { return Set<MeasurementDuration>(); }
		}

		#region Charting
		public IDbSet<ColorMinRecords> ColorMinRecordsList
		{
			get { return Set<ColorMinRecords>(); }
		}

		public IDbSet<ColorModalParticleMass> ColorModalParticleMassList
		{
			get { return Set<ColorModalParticleMass>(); }
		}

		public IDbSet<ElementalAssay> ElementalAssayList
		{
			get { return Set<ElementalAssay>(); }
		}

		public IDbSet<ElementalParticleAssay> ElementalParticleAssayList
		{
			get { return Set<ElementalParticleAssay>(); }
		}

		public IDbSet<ElementalParticleDeportment> ElementalParticleDeportmentList
		{
			get { return Set<ElementalParticleDeportment>(); }
		}

		public IDbSet<MineralParticleLiberation> MineralParticleLiberationList
		{
			get { return Set<MineralParticleLiberation>(); }
		}

		public IDbSet<ParticleFilter> ParticleFilterList
		{
			get { return Set<ParticleFilter>(); }
		}

		public IDbSet<ParticleLiberation> ParticleLiberationList
		{
			get { return Set<ParticleLiberation>(); }
		}

		public IDbSet<ParticleSize> ParticleSizeList
		{
			get { return Set<ParticleSize>(); }
		}

		#endregion
		public IDbSet<GrainSize> GrainSizeList
		{
			get { return Set<GrainSize>(); }
		}

		public DbSet<CompositionalRange> CompositionalRanges
		{
			get { return Set<CompositionalRange>(); }
		}

		#region Database Lifecycle

		/// <summary>
		/// Fixed at construction; SaveChanges checks it to decide whether writing is allowed.
		/// </summary>
		public DbConnectMode ConnectionMode { get; }

		/// <summary>
		/// Factory method over the public constructor intended to force patterns
		/// for readonly/exclusive connections to be visible at the call site.
		/// </summary>
		public static XRayDbContext Factory(DbConnection connection, bool contextOwnsConnection, DbConnectMode connectMode, ReaderWriterLockSlimTrace readerWriterLock)
		{
			// ReadOnly takes the shared read lock. Any other mode takes the exclusive write lock,
			// so a writer waits for all open readers and other writers to dispose their contexts.
			var dbLock = connectMode == DbConnectMode.ReadOnly ? readerWriterLock.AcquireReadLock() : readerWriterLock.AcquireWriteLock();
			// The lock goes into the context, and the context's Dispose releases it.
			return new XRayDbContext(connection, contextOwnsConnection, connectMode, dbLock);
		}

		/// <summary>
		/// Serialises appends to the SQL log file when several threads log through this context.
		/// </summary>
		private ReaderWriterLock logLock = new ReaderWriterLock();
		public XRayDbContext(DbConnection connection, bool contextOwnsConnection, DbConnectMode connectMode, IDisposable dbLock) : base(connection, contextOwnsConnection)
		{
			ConnectionMode = connectMode;
			this._dbLock = dbLock;
			// The log path is fixed at construction; nothing is written until LogSQLStatements is
			// called.
			this._sqlLogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "sql.log");
		}

		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Custom conventions are added before any explicit mapping, so the Fluent calls below
			// override what the conventions infer.
			modelBuilder.Conventions.Add(new NonPublicColumnAttributeConvention());
			modelBuilder.Conventions.Add(new ForeignKeyGuidNamingConvention());
			// MapInheritedProperties puts inherited properties into the table of
			// MineralReferenceSpectrum itself.
			modelBuilder.Entity<MineralReferenceSpectrum>().Map(m => { m.MapInheritedProperties(); });
			// Many-to-many links use explicit join tables: Mineral–Category through
			// MineralCategories and Mineral–SolidSolution through SolidSolutionMinerals. The raw
			// SQL clear lists delete from these join tables by name.
			modelBuilder.Entity<Mineral>().HasMany(m => m.ListCategories).WithMany(c => c.Minerals).Map(t => t.ToTable("MineralCategories"));
			modelBuilder.Entity<Mineral>().HasMany(m => m.ListSolidSolutions).WithMany(s => s.ListEndMembers).Map(t => t.ToTable("SolidSolutionMinerals"));


			// One-to-zero-or-one: a measured point may have a pixel classification, and every
			// pixel classification must belong to a measured point.
			modelBuilder.Entity<MeasuredPoint>().
				HasOptional(mp => mp.PixelClassification).
				WithRequired(pc => pc.MeasuredPoint);



			// A fragment's BSE data is a required one-to-one dependent, with the fragment as
			// principal.
			modelBuilder.Entity<ParticleFragment>().
				HasRequired(e => e.BSEData).
				WithRequiredPrincipal();


			modelBuilder.Entity<ParticleFragment>().
				HasOptional(t => t.Porosity)
				.WithRequired();

			// Grain mask data and property data are both required one-to-one dependents, with the
			// grain as principal.
			modelBuilder.Entity<Grain>().
				HasRequired(e => e.MaskData).
				WithRequiredPrincipal();

			modelBuilder.Entity<Grain>().
				HasRequired(e => e.PropertyData).
				WithRequiredPrincipal();
			// Modal mineralogy records can exist without a grain; when present, they link through
			// the nullable GrainId foreign key.
			modelBuilder.Entity<Grain>().HasMany(e => e.ModalMinRecords)
				.WithOptional(mm => mm.Grain).
				HasForeignKey(g => g.GrainId);

			// Each association requires a grain, linked through GrainId.
			// CheckDatabaseContentsForInvalidParticleAssociationData compares this value with the
			// background grain id.
			modelBuilder.Entity<Grain>().HasMany(g => g.Associations).
				WithRequired().HasForeignKey(a => a.GrainId);


			modelBuilder.Entity<TileSet>()
				.HasOptional(t => t.Metadata)
				.WithRequired();

			modelBuilder.Entity<Particle>().HasMany(e => e.Grains);


			modelBuilder.Entity<SolidSolutionCompositionalRangeDefinition>().HasMany(s => s.CompositionalRanges);

			modelBuilder.Entity<CompositionalRange>()
				.HasRequired(c => c.SolidSolutionCompositionalRangeDefinition);

			// Builds the model for the provider named by XRayDbConfiguration.ProviderInvariant,
			// with the manifest token "BinaryGuid=True" (GUIDs stored as binary in SQLite).
			modelBuilder.Build(new DbProviderInfo(XRayDbConfiguration.ProviderInvariant, "BinaryGuid=True"));
		}

		public bool HasChanges()
		{
			// True when any tracked entity has been added, modified or deleted since the last
			// save.
			return ChangeTracker.HasChanges();
		}

		protected override bool ShouldValidateEntity(DbEntityEntry entityEntry)
		{
			// Turns off Entity Framework validation for every entity, so SaveChanges does not
			// check data annotations before writing.
			return false;
		}

		public override int SaveChanges()
		{
			// Only Write contexts save. A ReadOnly context throws here, even when it holds no
			// pending changes.
			if (ConnectionMode == DbConnectMode.Write)
			{
				return base.SaveChanges();
			}
			else
			{
				throw new InvalidOperationException("Cannot save in read-only mode");
			}
		}

		public void LogSQLStatements()
		{
			// From here on, every SQL string that Entity Framework logs for this context is
			// appended to _sqlLogFile.
			Database.Log = LogSQL;
		}

		private void LogSQL(string sql)
		{
			try
			{
				// The writer lock is taken with an effectively unlimited wait, so concurrent log
				// calls queue up instead of failing.
				logLock.AcquireWriterLock(Int32.MaxValue);
				// The file is opened, appended to and closed for each log entry, so the file is
				// not held open between statements.
				using (StreamWriter sw = File.AppendText(_sqlLogFile))
				{
					sw.WriteLine(sql);
				}
			}
			finally
			{
				logLock.ReleaseWriterLock();
			}
		}
		#endregion

		#region Clear Minealogy Records

		public void ClearParticleResults(IProgressDisplay progressDisplay)
		{
			// Deletes children before their parents: grain records, associations, properties and
			// quantities, then grains, then particle-level properties, porosity and fragments, and
			// finally particles. The list begins by disabling foreign keys and ends by enabling
			// them again, and all of it runs as one transaction in ClearBulkTablesImpl.
			var clearParticleResultsCommands = new[]
				{
					Tuple.Create(RawSql.DisableForeignKeyConstraintForSqlite, "disable SQLite foreign key constraints"),
					Tuple.Create("DELETE FROM ModalMinRecords", "deleting grain mineralogy records"),
					Tuple.Create(RawSql.DeleteAllGrainAssociations, "deleting grain mineralogy associations"),
					Tuple.Create(RawSql.DeleteAllGrainProperties, "deleting grain properties"),
					Tuple.Create("DELETE FROM GrainElementQuant", "deleting grain element quant"),
					Tuple.Create("DELETE FROM Grains", "deleting grains"),
					Tuple.Create(RawSql.DeleteAllParticleMineralProperties, "deleting particle mineral properties"),
					Tuple.Create(RawSql.DeleteParticleCompositionProperty, "deleting cached particle weight"),
					Tuple.Create("DELETE FROM ParticleProperty", "deleting particle properties"),
					Tuple.Create(RawSql.DeleteParticleFragmentPorosity, "Deleting particle porosity"),
					Tuple.Create("DELETE FROM ParticleFragments", "deleting particle fragments"),
					Tuple.Create("DELETE FROM Particles", "deleting all particles"),
					Tuple.Create(RawSql.EnableForeignKeyConstraintForSqlite, "enabling SQLite foreign key constraints"),
				};
			ClearBulkTablesImpl(clearParticleResultsCommands, progressDisplay);
		}

		/// <summary>
		/// Each tuple pairs a SQL statement (Item1) with the progress text (Item2) shown while it
		/// runs. This list removes classified results and caches but keeps particles, fragments and
		/// mineral definitions.
		/// </summary>
		private Tuple<string, string>[] SqlCommandsToClearClassifiedData = {
			//! It's important to clear the cache before modal mineralogy. In the case of many measurements 
			//! in the tile set, the clear cache command will run bulk particle/grain deletes. Running those 
			//! first will cause your clear modal mineralogy command to be slow as it attempts to delete 
			//! canceled (already deleted). Deleting modal mineralogy first will prevent deleting a bunch of 
			//! duplicates.
			Tuple.Create(RawSql.DeleteModalMinRecords, "deleting modal mineralogy records"),
			Tuple.Create(RawSql.DeleteModalMinRoiRecords, "deleting bulk modal mineralogy cache"),
			Tuple.Create(RawSql.DeleteTileSetsResultsExceptBseHistogram, "deleting cached histograms"),
			Tuple.Create(RawSql.DeleteAllParticleMineralProperties, "deleting particle mineral properties"),
			Tuple.Create(RawSql.DeleteParticleCompositionProperty, "deleting cached particle weight"),
			
			Tuple.Create("DELETE FROM CompositionalRangeDeportment", "deleting cached deportment"),
			Tuple.Create("DELETE FROM CompositionalRangeAssay", "deleting cached elemental assay"),
			Tuple.Create("DELETE FROM SumSpectrumMetadata", "deleting sum spectra"),
			Tuple.Create("DELETE FROM TilesetMetadata", "deleting tileset metadata"),
			Tuple.Create(RawSql.DeleteAllReportingGroupEntries, "deleting reporting group entries"),
			Tuple.Create(RawSql.DeleteAllReportingGroups, "deleting reporting groups"),
			Tuple.Create("DELETE FROM ModalMinRecords", "deleting grain mineralogy records"),
			Tuple.Create(RawSql.DeleteAllGrainAssociations, "deleting grain mineralogy associations"),
			Tuple.Create(RawSql.DeleteAllGrainProperties, "deleting grain properties"),
			Tuple.Create("DELETE FROM GrainElementQuant", "deleting grain element quant"),
			Tuple.Create("DELETE FROM Grains", "deleting grains"),
			Tuple.Create(RawSql.DropPixelClassificationSpatialLookupIndex, "deleting pixel classification index"),
			Tuple.Create("DELETE FROM PixelClassificationSpatialLookup", "deleting pixel classification data"),
			Tuple.Create(RawSql.DropPixelClassificationBoundsRtreeTable, "Dropping pixel classification bounds"),
			Tuple.Create("DELETE FROM PixelClassifications", "deleting pixel classifications"),
		};

		/// <summary>
		/// Removes the mineral definitions: reporting groups and secondary lists first, then solid
		/// solutions, recipes, rule sets, mineral properties and spectra, components, category
		/// links, categories, palettes, and minerals last.
		/// </summary>
		private Tuple<string,string>[] SqlCommandsToClearMineralDefinitions = {
			Tuple.Create(RawSql.DeleteReportingGroupEntries, "deleting secondary list entries"),
			Tuple.Create(RawSql.DeleteReportingGroups, "deleting secondary list entries"),
			Tuple.Create(RawSql.DeleteSecondaryLists,"deleting secondary lists"),
			Tuple.Create(RawSql.DeleteFromSolidSolutionCompositionalRangeDefinition,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromSolidSolutionCompositionalRange,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromSolidSolution,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromSolidSolutionMinerals,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromRecipe,"Deleting recipe"),
			Tuple.Create(RawSql.DeleteFromRuleSet,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFRomMineralProperty,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFRomMineralReferenceSpectra,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromMineralComponent,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromMineralCategories,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromCategory,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFromPalette,"Deleting mineral definitions"),
			Tuple.Create(RawSql.DeleteFRomMinerals,"Deleting mineral definitions"),
		};

		/// <summary>
		///! This method clears the ROI specific tables. Anything that uses Particles/Grains,  GrainXxxx, ParticleXxx, Associations and Pixel calssifications
		///! will be wiped out.
		///! Experience suggests the losers here will be the following tables:
		///! Associations
		///! GrainElementQuantification
		///! GrainProperty
		///! Grains
		///! GrainsExtension
		///! Grains
		///! GrainPropertyExtension
		///! ModalMineralogy (all subtables)
		///! ParticleMineralProperty
		///! Particles
		///! PixelClassificationSpatialLookup
		///! PixelClassifications
		///! Roi information will be gone, so you need to recalculate roi and mineralogy again.
		///! Does not clear the acquisition of bitmap information, just the ROI calculated values.
		/// </summary>
		public void ClearCalculatedResults(Guid unusedJunk, IProgressDisplay progressDisplay)
		{
			// Both checks read existing association and fragment rows, so they run before any of
			// the deletes below.
			var containsInvalidGrainAssociations = CheckDatabaseContentsForInvalidParticleAssociationData();
			var hasLegacyDataFromChSarp = CheckDatabaseContentsForLegacyChsarpBseStorage();

			// The full sequence is: disable foreign keys, clear classified data, clear mineral
			// definitions, enable foreign keys, all in one transaction.
			var clearComputedResultsCommands =
				new[] { Tuple.Create(RawSql.DisableForeignKeyConstraintForSqlite, "disable SQLite foreign key constraints") }.
					Concat(SqlCommandsToClearClassifiedData).
					Concat(SqlCommandsToClearMineralDefinitions).
					Concat(new[] { Tuple.Create(RawSql.EnableForeignKeyConstraintForSqlite, "enabling SQLite foreign key constraints") });

			// Vacuuming is forced only when more than 10000 rows were affected. For example, 12000
			// deleted rows force it; with 5000, SetupLargePageSize compacts only if the page size
			// is not already 64 KiB.
			var forceVacuum = ClearBulkTablesImpl(clearComputedResultsCommands.ToArray(), progressDisplay) > 10000;

			if (containsInvalidGrainAssociations || hasLegacyDataFromChSarp)
			{
				forceVacuum = true;
				// Old association or BSE storage data also removes particles and fragments, in a
				// second transaction, and always forces a vacuum.
				ClearParticleResults(progressDisplay);
			}
			
			SetupLargePageSize(forceVacuum);
		}

		public void ClearEdsCalibration(IProgressDisplay progressDisplay)
		{
			// Metadata rows are deleted before model rows, in one transaction.
			var clearEdsCalibrationCommands = new List<Tuple<string, string>>()
			{
				Tuple.Create("DELETE FROM EdsCalibrationMetadata", "deleting EDS calibration metadata records"),
				Tuple.Create("DELETE FROM EdsCalibrationModel", "deleting EDS calibration model records"),
			};
			ClearBulkTablesImpl(clearEdsCalibrationCommands, progressDisplay);
		}

		///! This method clears the ROI specific tables. Anything that uses Particles/Grains,  GrainXxxx, ParticleXxx, Associations and Pixel calssifications
		///! will be wiped out.
		///! Experience suggests the losers here will be the following tables:
		///! Associations
		///! GrainElementQuantification
		///! GrainProperty
		///! Grains
		///! GrainsExtension
		///! Grains
		///! GrainPropertyExtension
		///! ModalMineralogy (all subtables)
		///! ParticleMineralProperty
		///! Particles
		///! PixelClassificationSpatialLookup
		///! PixelClassifications
		///! Roi information will be gone, so you need to recalculate roi and mineralogy again.
		///! Does not clear the acquisition of bitmap information, just the ROI calculated values.
		[Obsolete]
		public void ClearParticlesAndGrainsOnly(IProgressDisplay progressDisplay)
		{
			// Both checks run before the deletes, for the same reason as in
			// ClearCalculatedResults.
			var containsInvalidGrainAssociations = CheckDatabaseContentsForInvalidParticleAssociationData();
			var hasLegacyDataFromChSarp = CheckDatabaseContentsForLegacyChsarpBseStorage();

			// Same as ClearCalculatedResults, except that mineral definitions are kept: only the
			// classified-data list runs between the foreign-key commands.
			var clearComputedResultsCommands =
				new[] { Tuple.Create(RawSql.DisableForeignKeyConstraintForSqlite, "disable SQLite foreign key constraints") }.
					Concat(SqlCommandsToClearClassifiedData).
					Concat(new[] { Tuple.Create(RawSql.EnableForeignKeyConstraintForSqlite, "enabling SQLite foreign key constraints") });


			// The vacuum is always forced here, whatever the row count.
			var forceVacuum = true;//because we're deleting so much, seems like a good plan no matter how many deletes there are.

			ClearBulkTablesImpl(clearComputedResultsCommands.ToArray(), progressDisplay);

			if (containsInvalidGrainAssociations || hasLegacyDataFromChSarp)
			{
				forceVacuum = true;
				ClearParticleResults(progressDisplay);
			}

			SetupLargePageSize(forceVacuum);
		}

		private bool CheckDatabaseContentsForLegacyChsarpBseStorage()
		{
			// Decides from the first fragment enumerated only. An empty table returns false, and
			// the query stops after that first row.
			foreach (var fragment in ParticleFragments)
			{
				return fragment.BseCompression == Compression.CompressionMode.Csharp;
			}
			return false;
		}

		/// <summary>
		/// Check for database entries that were broked by software bugs
		/// </summary>
		/// <returns>true if data associated with after-the-fact bugs is found, false otherwise</returns>
		public bool CheckDatabaseContentsForInvalidParticleAssociationData()
		{

			// Skips associations of the background grain and returns the bug flag of the first
			// other association found. No other associations, or none at all, gives false.
			foreach (var association in GrainAssociations)
			{
				if (association.GrainId != Grain.BackgroundGrainId)
				{
					return association.AssociationBugDetected;
				}
			}
			return false;
		}

		private long ClearBulkTablesImpl(ICollection<Tuple<string, string>> commandsToExecute, IProgressDisplay progressDisplay)
		{
			// One slot beyond the commands is reserved for the commit. With 13 commands,
			// numOperations is 14, progress reaches 13/14*100 ≈ 92.9 after the last statement, and
			// 100 is set only after the reconnect below.
			var numOperations = commandsToExecute.Count() + 1; // extra for commit point
			var currentProgress = 0.0;
			long numRowsCleared = 0;
			var connection = OpenConnectionIfClosed();
			string progressStatusMessage = string.Empty;
			if (progressDisplay != null)
			{
				// The status text current when the call starts becomes a prefix for each step
				// message, so the caller's context stays visible.
				progressStatusMessage = progressDisplay.GetProgressState()?.StatusMessage ?? string.Empty;
			}
			using (var command = connection.CreateCommand())
			{
				using (var transaction = connection.BeginTransaction())
				{
					try
					{
						// A single command object is reused. Each statement is bound to the shared
						// transaction, and the rows it affects are added to the running total.
						commandsToExecute.ForEachWithIndex((sqlCommand, junk) =>
						{
							var sqlStatusMessage = $"{progressStatusMessage}{sqlCommand.Item2}";
							progressDisplay?.UpdateStateText(sqlStatusMessage);
							command.CommandText = sqlCommand.Item1;
							command.Transaction = transaction;
							numRowsCleared += command.ExecuteNonQuery();
							progressDisplay?.UpdateProgress(++currentProgress / numOperations * 100.0);
							// This text is set after every statement, not only after the last one;
							// the next statement's message replaces it.
							progressDisplay?.UpdateStateText("committing database transaction");
						});
						// Runs only if every statement succeeded; an exception leaves the
						// transaction uncommitted when it is disposed.
						transaction.Commit();
					}
					catch (SQLiteException e) when (e.IsSqliteExceptionOutOfDiskSpace())
					{
						// A disk-full SQLite error becomes OutOfDiskSpaceException. Any other
						// exception propagates unchanged.
						throw new OutOfDiskSpaceException("Disk is full", e);
					}
				}
			}

			// The connection is cycled after the bulk work, so later Entity Framework queries
			// start on a freshly opened connection.
			WaitForDatabaseConnectionToBecomeReady();
			
			progressDisplay?.UpdateProgress(100.0);

			// The sum of ExecuteNonQuery results. Callers such as ClearCalculatedResults use it to
			// decide on vacuuming.
			return numRowsCleared;
		}

		#endregion

		#region SQLLite

		private static void SetDatabaseTransactionModeToJournal(IProgressDisplay progressDisplay)
		{
		}

		private void WaitForDatabaseConnectionToBecomeReady()
		{
			// Polls every 100 ms until the connection reports Open; this blocks for as long as the
			// connection stays in any other state.
			while (Database.Connection.State != ConnectionState.Open)
			{
				Thread.Sleep(100);
			}

			// Once open, the connection is closed and opened again.
			if (Database.Connection.State != ConnectionState.Closed)
			{
				Database.Connection.Close();
			}

			Database.Connection.Open();
		}

		public void SetupDatabaseTransactions(string progressStatusMessage = "", IProgressDisplay progressDisplay = null)
		{
			var commands = new[]
			{
				Tuple.Create(RawSql.DisableSqliteAutoVacuum, "disable incremental SQLite vacuum"),
				Tuple.Create(RawSql.EnableDeleteJournal, "enable delete journal"),
				Tuple.Create(RawSql.UseSynchronousDatabaseCommit, "enable write-ahead log synchronization"),
			};

			var connection = OpenConnectionIfClosed();
			using (var command = connection.CreateCommand())
			{
				foreach (var c in commands)
				{
					if (progressDisplay != null)
					{
						var pragmaStatusMessage = $"{progressStatusMessage}{c.Item2}";
						progressDisplay.UpdateStateText(pragmaStatusMessage);
					}
					command.CommandText = c.Item1;
					command.ExecuteNonQuery();
				}
			}
		}


		public void SetupLargePageSize(bool forceVacuum = false)
		{
			var connection = OpenConnectionIfClosed();

			using (var command = connection.CreateCommand())
			{
				if (!forceVacuum)
				{
					// Checks the current page size first; at exactly 65536 bytes compaction is
					// skipped, unless forceVacuum is set.
					command.CommandText = "PRAGMA page_size";
					var pagesize = command.ExecuteScalar();
					if (pagesize != null && pagesize != DBNull.Value && (long)pagesize == 64 * 1024)
					{
						return;
					}
				}

				try
				{
					// Runs the compaction statements in order on the same command; a failure stops
					// the sequence at that statement.
					foreach (var command_text in RawSql.CompactDatabaseCommands)
					{
						command.CommandText = command_text;
						command.ExecuteNonQuery();
					}
				}
				catch (SQLiteException e) when (e.IsSqliteExceptionOutOfDiskSpace())
				{
					throw new OutOfDiskSpaceException("Ran out of disk space vacuuming database", e);
				}
				catch (Exception e) when (e.IsExceptionOutOfDiskSpace())
				{
					throw new OutOfDiskSpaceException("Ran out of disk space vacuuming database", e);
				}
			}
		}
#endregion

        public void UpdateTileSetId(Guid oldId, Guid newId)
        {
            // Finds the lookup row by external id, then swaps it for a new row that keeps the same
            // TileSet_Id, so the tile set itself is untouched. Both changes are only tracked until
            // SaveChanges.
            var existingId = TileSetIdLookup.FirstOrDefault(x => x.ExternalId == oldId);
            // find the id lookup record and replace it

            if (existingId == null)
            {
                throw new InvalidOperationException($"No existing tile set entry with id {oldId} to update.");
            }
            TileSetIdLookup.Remove(existingId);
            TileSetIdLookup.Add(new TileSetIdLookup(newId, existingId.TileSet_Id));
        }


        protected override void Dispose(bool disposing)
		{
			// Tear-down order: first the lazily created writer, then the context and its
			// connection when the context owns it, and last the lock, so another context can get
			// the lock only after this one has released its resources.
			batchAcquisitionWriter?.Dispose();
			
			base.Dispose(disposing);
			this._dbLock.Dispose();
		}

	    public IDbTransaction OpenConnectionAndBeginTransaction()
	    {
		    // The transaction is on the context's shared connection; the caller owns it and must
		    // commit or dispose it.
		    var connection = OpenConnectionIfClosed();

		    return connection.BeginTransaction();
	    }

		/// <summary>
		/// Return the number of records in a table by querying the database
		/// </summary>
		/// <param name="optionalWhereClause">Optional where clause to filter the results by. Does not need WHERE included</param>
		public long GetRowCount<T>(string optionalWhereClause = null)
		{
			// The table name comes from a [Table] attribute on T when one is present, otherwise
			// from the class name. Mapping conventions are not consulted.
			var tableAttribute = Attribute.GetCustomAttribute(typeof(T), typeof(TableAttribute)) as TableAttribute;
			string tableName;
			if (tableAttribute != null)
			{
				tableName = tableAttribute.Name;
			}
			else
			{
				tableName = typeof(T).Name;
			}

			// Blank or null input adds no clause. Text without a leading WHERE gets one added, so
			// "Status = 1" on a type mapped to Particles runs "SELECT COUNT(*) FROM Particles
			// WHERE Status = 1".
			if(string.IsNullOrWhiteSpace(optionalWhereClause))
            {
				optionalWhereClause = string.Empty;
            }
			else if (!optionalWhereClause.TrimStart().StartsWith("WHERE", StringComparison.OrdinalIgnoreCase))
			{
				optionalWhereClause = "WHERE " + optionalWhereClause;
			}
			// The where clause is inserted after the table name; the WHERE keyword is added when
			// the caller did not include it.
			var sqlQuery = $"SELECT COUNT(*) FROM {tableName} {optionalWhereClause}";

			var connection = OpenConnectionIfClosed();

			using (var command = connection.CreateCommand())
			{
				command.CommandText = sqlQuery;
				try
				{
					// COUNT(*) comes back from SQLite as a 64-bit integer, which is why the result
					// is cast to long.
					return (long)command.ExecuteScalar();
				}
				catch (Exception)
				{
					// if there is a problem, we will return -1
					// can only occur is the table doesn't exist - maybe legacy rmldb, or a place we used local setting to store info
					return -1;
				}
			}
		}

		/// <summary>
		/// Updates the process status for a particle.
		/// </summary>
		/// <param name="particleIdToStatus">A dictionary containing the particleId as the key and the status as the particle status.</param>
		public void UpdateParticleStatuses(Dictionary<Guid, ParticleStatus> particleIdToStatus)
		{
			// Runs one query per dictionary entry. First throws when an id has no particle, and
			// entries already handled before that keep their new status in the tracker. Nothing is
			// saved here.
			foreach (var idAndStatus in particleIdToStatus)
			{
				var particle = ParticlesWithBackground.First(p => p.Id == idAndStatus.Key);

				particle.ParticleStatus = idAndStatus.Value;
			}
		}

		private IDbConnection OpenConnectionIfClosed()
		{
			var connection = Database.Connection;
			// Opens only from the Closed state; a connection in any other state is returned as it
			// is.
			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
			}

			return connection;
		}

		public bool DatabaseTableExists(string tableName)
		{
			var connection = OpenConnectionIfClosed();
			// Counts sqlite_master entries of type 'table' with the given name, bound as a
			// parameter. A null name becomes an empty string, which matches no table and returns
			// false.
			var sql = "\r\nselect count(*) from sqlite_master sm\r\nwhere sm.type = 'table'\r\nand sm.name = @name";
			using (var command = connection.CreateCommand())
			{
				command.CommandText = sql;
				var nameParameter = command.CreateParameter();
				nameParameter.ParameterName = "@name";
				nameParameter.Value = tableName ?? string.Empty;
				command.Parameters.Add(nameParameter);

				return (long)command.ExecuteScalar() > 0;
			}
		}

        public bool DatabaseIndexExists(string indexName)
        {
            var connection = OpenConnectionIfClosed();
            // Same lookup as DatabaseTableExists, but for entries of type 'index'.
            var sql = "\r\nselect count(*) from sqlite_master sm\r\nwhere sm.type = 'index'\r\nand sm.name = @name";
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                var nameParameter = command.CreateParameter();
                nameParameter.ParameterName = "@name";
                nameParameter.Value = indexName ?? string.Empty;
                command.Parameters.Add(nameParameter);

                return (long)command.ExecuteScalar() > 0;
            }
        }
        public PorositySettings GetEffectivePorosityThreshold(RecipeId recipeId, TileSet tileset)
		{
			// Porosity is enabled for a recipe only when its rule sets include a rule for the
			// porosity mineral. The threshold then comes from the tile set, or the type's default
			// when the tile set has none.
			var porosityRule = RuleSetsList.Where(rs => rs.RecipeId == recipeId.AsGuid)
											.Where(o => o.MineralId == BusinessConstants.PorosityMineralId).FirstOrDefault();
			if (porosityRule == null)
			{
				return PorositySettings.Disabled;
			}

			return new PorositySettings(tileset.PorosityThreshold.GetValueOrDefault(), tileset.SampleType);
		}

		public void SavePorosityAndDeleteExisting(IEnumerable<ParticleFragmentPorosity> porosity)
		{
			// Existing porosity rows are deleted before the null check and outside the transaction
			// below, so passing null clears porosity without writing anything.
			ExecuteSql(RawSql.DeleteParticleFragmentPorosity);
			if (porosity == null)
			{
				return;
			}

			// New rows are written through the batch writer within one transaction on the shared
			// connection and committed together.
			using (var transaction = OpenConnectionAndBeginTransaction())
			{
				var porosityWriter = new BatchParticleFragmentPorosityWriter(this, transaction);

				porosityWriter.WriteToDb(porosity);

				transaction.Commit();
			}
		}

		public IDbSet<ParticleFragmentPorosity> ParticleFragmentPorosityData
		{
			get { return Set<ParticleFragmentPorosity>(); }
		}

		/// <summary>
		/// Explicit interface implementation that exposes the base context's configuration to
		/// IXRayDbContext callers.
		/// </summary>
		System.Data.Entity.Infrastructure.DbContextConfiguration IXRayDbContext.Configuration => base.Configuration;
	}
}
