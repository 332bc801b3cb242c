/*
 * Declares the disposable context over the mineral reference and results tables: one entity set
 * per table, plus connection mode, transaction, change-tracking and save operations. Some sets are
 * typed as IDbSet and others as the concrete DbSet, so the type on each property limits what
 * callers may do with it. IXRayDbContext extends this interface, so every set here can also be
 * reached from an acquisition context. As an IDisposable, each holder should dispose the context
 * after use.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum;

namespace Rendario.Applications.SelveLix.Database
{
    /// <summary>
    /// Min Mineral results database
    /// </summary>
    public interface IMeltetraDbContext : IDisposable
    {
        IDbSet<ElementColour> ElementColourList { get; }
        /// <summary>
        /// DbSet-typed sets also give callers DbSet-only members such as AddRange, RemoveRange and
        /// SqlQuery, so changing a property to IDbSet would take those away from its callers.
        /// </summary>
        DbSet<Mineral> MineralsList { get; }
        DbSet<MineralGrouping> MineralGroupingsList { get; }
        IDbSet<GroupingLevel> GroupingLevelList { get; }
        IDbSet<MineralProperty> MineralPropertyList { get; }
        DbSet<MineralReferenceSpectrum> MineralReferenceSpectra { get; }
        DbSet<ColorPaletteCategoryAssociation> ColorPaletteCategoryAssociationList { get; }
        DbSet<ElementalVariation> ElementVariationsList { get; }
        DbSet<MineralComponent> MineralComponentsList { get; }
        DbSet<Recipe> RecipesList { get; }
        DbSet<RuleSet> RuleSetsList { get; }
        DbSet<SolidSolution> SolidSolutionsList { get; }
        DbSet<SolidSolutionCompositionalRangeDefinition> SolidSolutionCompositionalRangeList { get; }
        DbSet<CompositionalRangeAssay> CompositionalRangeAssays { get; }
        DbSet<ReportingSecondaryList> SecondaryLists { get; }
        DbSet<ReportingGroup> ReportingGroups { get; }
        DbSet<ReportingGroupEntry> ReportingGroupEntries { get; }
        DbSet<CompositionalRange> CompositionalRanges { get; }
        DbSet<SumSpectrumMetadata> SumSpectrumMetadata { get; }
        DbSet<CompositionalRangeDeportment> CompositionalRangeDeportment { get; }
        DbSet<PropertyDescriptor> PropertyDescriptorsList { get; }
        DbSet<ElementReferenceSpectrum> ElementReferenceSpectra { get; }
        DbSet<ElementPalette> ElementPalettes { get; }
        DbSet<Palette> PalettesList { get; }
        DbSet<MeltetraSpectrumProperty> SpectrumPropertyList { get; }
        DbSet<Category> CategoriesList { get; }
        DbSet<BseCalibrationReference> BseCalibrationList { get; }
        DbSet<BseCalibrationEntry> BseCalibrationMeasurementList { get; }
        IDbSet<ColorMinRecords> ColorMinRecordsList { get; }
        IDbSet<ColorModalParticleMass> ColorModalParticleMassList { get; }
        IDbSet<ElementalAssay> ElementalAssayList { get; }
        IDbSet<ElementalParticleAssay> ElementalParticleAssayList { get; }
        IDbSet<ElementalParticleDeportment> ElementalParticleDeportmentList { get; }
        IDbSet<MineralParticleLiberation> MineralParticleLiberationList { get; }
        IDbSet<ParticleFilter> ParticleFilterList { get; }
        IDbSet<ParticleLiberation> ParticleLiberationList { get; }
        IDbSet<ParticleSize> ParticleSizeList { get; }
        IDbSet<GrainSize> GrainSizeList { get; }

        /// <summary>
        /// Mode the context was opened in; IXRayDbContextFactory.Connect takes a DbConnectMode that
        /// defaults to Normal.
        /// </summary>
        DbConnectMode ConnectionMode { get; }

        /// <summary>
        /// The returned IDbTransaction belongs to the caller, who must commit or roll it back and
        /// dispose it, as with any System.Data transaction.
        /// </summary>
        IDbTransaction OpenConnectionAndBeginTransaction();

        void SetModelUnchanged(object model);

        /// <summary>
        /// Returns an int, as Entity Framework's SaveChanges does; HasChanges lets a caller check
        /// beforehand whether there is anything to save.
        /// </summary>
        int SaveChanges();

        /// <summary>
        /// Determines whether the Context has detected changes of certain kinds, which would otherwise be saved.
        /// For insertion, row must have an Id to enable this method to detect it.
        /// </summary>
        [SuppressMessage("ReSharper","MethodOverloadWithOptionalParameter")]
        bool HasChanges();
    }
}
