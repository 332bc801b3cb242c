/*
 * Builds the mineral-library schema and moves existing X-ray spectrum data into a new table as one
 * FluentMigrator migration that only runs forward. Up first creates the mineral, category,
 * spectrum, palette, recipe, grouping and property-descriptor tables through the base class's
 * MeltetraCreate helper. Each foreign key call follows the column it belongs to. It then renames
 * an existing position table and creates MeasuredSpectra with FluentMigrator's plain Create.
 * Finally it copies joined rows from XRayRecords and the renamed table into MeasuredSpectra and
 * drops XRayRecords, so the rename, copy and delete must stay in that order.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
  using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
  using FluentMigrator;
  using System.Data;

  /// <summary>
  /// FluentMigrator records this version number once the migration is applied and runs migrations
  /// in ascending version order, so changing it makes an applied database see this migration as
  /// new.
  /// </summary>
  [Migration(201506151300)]
  public class InitialMELTETRAMigration : MeltetraMigration
  {
    /// <summary>
    /// Rolling back to any version below this one fails here, because the data copy and table drop
    /// in Up cannot be undone.
    /// </summary>
    public override void Down()
    {
      throw new System.NotSupportedException();
    }

    public override void Up()
    {
      // Mineral holds only its Guid key; the tables below hang properties, components, spectra and
      // memberships off it through their Mineral_Id columns.
      MeltetraCreate.MeltetraTable("Mineral")
      .WithColumn("Id").AsGuid().NotNullable().PrimaryKey();

      var mineralProperty = MeltetraCreate.MeltetraTable("MineralProperty");
      mineralProperty
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("ValueDouble")
        .AsDouble()
        .Nullable()
        .WithColumn("ValueText")
        .AsString()
        .Nullable()
        .WithColumn("ValueBoolean")
        .AsBoolean()
        .Nullable()
        .WithColumn("Mineral_Id")
        .AsGuid()
        .NotNullable();
      // With a cascade rule, deleting or re-keying a Mineral removes or updates its
      // MineralProperty rows, and the same holds for every other fk_Mineral below.
      mineralProperty
        .SQLiteForeignKey(
          "fk_Mineral",
          null,
          "Mineral",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);
      mineralProperty
        .WithColumn("PropertyDescriptor_Id")
        .AsGuid()
        .NotNullable();
      // No cascade rule is given here, and PropertyDescriptor is only created further down in Up;
      // SQLite accepts a reference to a table that does not exist yet when the referencing table
      // is created.
      mineralProperty
        .SQLiteForeignKey(
          "fk_PropertyDescriptor",
          null,
          "PropertyDescriptor",
          "Id");

      var mineralComponent = MeltetraCreate.MeltetraTable("MineralComponent");
      mineralComponent
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("ElementSymbol")
        .AsString()
        .NotNullable()
        .WithColumn("Percentage")
        .AsFloat()
        .NotNullable()
        .WithColumn("Mineral_Id")
        .AsGuid()
        .NotNullable();
      // Cascades from Mineral, and ElementalVariation cascades from MineralComponent, so deleting
      // a Mineral clears both levels.
      mineralComponent
        .SQLiteForeignKey(
          "fk_Mineral",
          null,
          "Mineral",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      var elementalVariation = MeltetraCreate.MeltetraTable("ElementalVariation");
      // No constraint ties MinPercentage to MaxPercentage or to the component's Percentage, so
      // callers must keep Min at or below Max themselves.
      elementalVariation
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("ElementSymbol")
        .AsString()
        .NotNullable()
        .WithColumn("MinPercentage")
        .AsFloat()
        .NotNullable()
        .WithColumn("MaxPercentage")
        .AsFloat()
        .NotNullable()
        .WithColumn("MineralComponent_Id")
        .AsGuid()
        .NotNullable();
      elementalVariation
        .SQLiteForeignKey(
          "fk_MineralComponent",
          null,
          "MineralComponent",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      var category = MeltetraCreate.MeltetraTable("Category");
      // CategoryParent_Id points back into Category, which makes categories a tree; a null parent
      // marks a root.
      category
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("Name")
        .AsString()
        .NotNullable()
        .WithColumn("CategoryId")
        .AsString()
        .Nullable()
        .WithColumn("CategoryParent_Id")
        .AsGuid()
        .Nullable();
      // The cascade makes deleting a parent category delete its whole subtree. For example,
      // deleting root A removes child B, and that in turn removes B's child C.
      category
        .SQLiteForeignKey(
          "fk_Category",
          null,
          "Category",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);
      category
        .WithColumn("Level_Id")
        .AsGuid()
        .Nullable();
      // GroupingLevel is created later in Up, and because of the cascade, deleting a grouping
      // level also deletes the categories assigned to it.
      category
        .SQLiteForeignKey(
          "fk_GroupingLevel",
          null,
          "GroupingLevel",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      var mineralCategories = MeltetraCreate.MeltetraTable("MineralCategories");
      // This is a many-to-many link table with no primary key, so nothing in this schema stops the
      // same mineral and category pair from being inserted twice; SolidSolutionMinerals and
      // RecipeMinerals follow the same pattern.
      mineralCategories
        .WithColumn("Mineral_Id")
        .AsGuid()
        .NotNullable();
      mineralCategories
        .SQLiteForeignKey(
          "fk_Mineral",
          null,
          "Mineral",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);
      mineralCategories
        .WithColumn("Category_Id")
        .AsGuid()
        .NotNullable();
      mineralCategories
        .SQLiteForeignKey(
          "fk_Category",
          null,
          "Category",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      var mineralReferenceSpectra = MeltetraCreate.MeltetraTable("MineralReferenceSpectra");
      // The column layout matches MeasuredSpectra below, except that ChannelCounts is nullable
      // here and required there.
      mineralReferenceSpectra
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("SystemConfig_SEMModel")
        .AsString()
        .NotNullable()
        .WithColumn("SystemConfig_XRayDetectorModel")
        .AsString()
        .NotNullable()
        .WithColumn("SystemConfig_BeamVoltageKeV")
        .AsDouble()
        .NotNullable()
        .WithColumn("EnergyPerChannelKeV")
        .AsDouble()
        .NotNullable()
        .WithColumn("ZeroPeakChannelOffset")
        .AsInt32()
        .NotNullable()
        .WithColumn("ChannelCounts")
        .AsBinary()
        .Nullable()
        .WithColumn("RealTime")
        .AsDouble()
        .Nullable()
        .WithColumn("LiveTime")
        .AsDouble()
        .Nullable()
        .WithColumn("CuCountRate")
        .AsDouble()
        .Nullable()
        .WithColumn("CalibrationAbs")
        .AsDouble()
        .Nullable()
        .WithColumn("SigmaAbs")
        .AsDouble()
        .Nullable()
        .WithColumn("SigmaLin")
        .AsDouble()
        .Nullable()
        .WithColumn("Mineral_Id")
        .AsGuid()
        .NotNullable();
      mineralReferenceSpectra
        .SQLiteForeignKey(
          "fk_Mineral",
          null,
          "Mineral",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      var spectrumProperty = MeltetraCreate.MeltetraTable("SpectrumProperty");
      spectrumProperty
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("ValueDouble")
        .AsDouble()
        .Nullable()
        .WithColumn("ValueText")
        .AsString()
        .Nullable()
        .WithColumn("ValueBoolean")
        .AsBoolean()
        .Nullable()
        .WithColumn("IsOptional")
        .AsBoolean()
        .Nullable()
        .WithColumn("Spectrum_Id")
        .AsGuid()
        .NotNullable();
      // The column is named Spectrum_Id but refers to MineralReferenceSpectra, and it cascades, so
      // deleting a reference spectrum removes its properties.
      spectrumProperty
        .SQLiteForeignKey(
          "fk_MineralReferenceSpectra",
          null,
          "MineralReferenceSpectra",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);
      spectrumProperty
        .WithColumn("PropertyDescriptor_Id")
        .AsGuid()
        .NotNullable();
      spectrumProperty
        .SQLiteForeignKey(
          "fk_PropertyDescriptor",
          null,
          "PropertyDescriptor",
          "Id");

      MeltetraCreate.MeltetraTable("SolidSolution")
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("Name")
        .AsString()
        .NotNullable();

      var solidSolutionMinerals = MeltetraCreate.MeltetraTable("SolidSolutionMinerals");
      solidSolutionMinerals
        .WithColumn("Mineral_Id")
        .AsGuid()
        .NotNullable();
      solidSolutionMinerals
        .SQLiteForeignKey(
          "fk_Mineral",
          null,
          "Mineral",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);
      solidSolutionMinerals
        .WithColumn("SolidSolution_Id")
        .AsGuid()
        .NotNullable();
      solidSolutionMinerals
        .SQLiteForeignKey(
          "fk_SolidSolution",
          null,
          "SolidSolution",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      MeltetraCreate.MeltetraTable("Palette")
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("Name")
        .AsString()
        .NotNullable();

      var colorPaletteCategoryAssociation = MeltetraCreate.MeltetraTable("ColorPaletteCategoryAssociation");
      // The Id column is defined alone, and each later column and key is added in separate calls
      // on the same builder.
      colorPaletteCategoryAssociation
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey();
      colorPaletteCategoryAssociation
        .WithColumn("Color")
        .AsString().NotNullable();
      colorPaletteCategoryAssociation
        .WithColumn("Palette_Id")
        .AsGuid()
        .NotNullable();
      // The Palette and Category keys here have no cascade rule.
      colorPaletteCategoryAssociation
        .SQLiteForeignKey(
          "fk_Palette",
          null,
          "Palette",
          "Id");
      colorPaletteCategoryAssociation
        .WithColumn("Category_Id")
        .AsGuid()
        .NotNullable();
      colorPaletteCategoryAssociation
        .SQLiteForeignKey(
          "fk_Category",
          null,
          "Category",
          "Id");

      var recipe = MeltetraCreate.MeltetraTable("Recipe");
      // One recipe can point at up to three palettes, and each of the three nullable columns
      // carries its own key to Palette.
      recipe
        .WithColumn("Id")
        .AsGuid().NotNullable().PrimaryKey()
        .WithColumn("Name")
        .AsString().NotNullable()
        .WithColumn("MineralPalette")
        .AsGuid().Nullable();
      recipe
        .SQLiteForeignKey(
          "fk_Mineral_Palette",
          null,
          "Palette",
          "Id");
      recipe
        .WithColumn("ElementPalette")
        .AsGuid()
        .Nullable();
      recipe
        .SQLiteForeignKey(
          "fk_Element_Palette",
          null,
          "Palette",
          "Id");
      recipe
        .WithColumn("CategoryPalette")
        .AsGuid()
        .Nullable();
      recipe
        .SQLiteForeignKey(
          "fk_Category_Palette",
          null,
          "Palette",
          "Id");

      var recipeMinerals = MeltetraCreate.MeltetraTable("RecipeMinerals");
      recipeMinerals
        .WithColumn("Mineral_Id")
        .AsGuid()
        .NotNullable();
      recipeMinerals
        .SQLiteForeignKey(
          "fk_Mineral",
          null,
          "Mineral",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);
      recipeMinerals
        .WithColumn("Recipe_Id")
        .AsGuid()
        .NotNullable();
      recipeMinerals
        .SQLiteForeignKey(
          "fk_Recipe",
          null,
          "Recipe",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      MeltetraCreate.MeltetraTable("MineralGrouping")
        .WithColumn("Id")
        .AsGuid().NotNullable().PrimaryKey()
        .WithColumn("Name")
        .AsString()
        .NotNullable();

      var groupingLevel = MeltetraCreate.MeltetraTable("GroupingLevel");
      // Order holds a required integer position for a level within its MineralGrouping, and the
      // level is deleted along with its grouping.
      groupingLevel
        .WithColumn("Id")
        .AsGuid().NotNullable().PrimaryKey()
        .WithColumn("Name")
        .AsString().NotNullable()
        .WithColumn("Order")
        .AsInt32().NotNullable()
        .WithColumn("MineralGrouping_Id")
        .AsGuid().NotNullable();
      groupingLevel
        .SQLiteForeignKey(
          "fk_MineralGrouping",
          null,
          "MineralGrouping",
          "Id")
        .OnDeleteOrUpdate(Rule.Cascade);

      // IsCustom defaults to false when an insert leaves it out, while ParentType must always be
      // supplied.
      MeltetraCreate.MeltetraTable("PropertyDescriptor")
        .WithColumn("Id")
        .AsGuid()
        .NotNullable()
        .PrimaryKey()
        .WithColumn("Name")
        .AsString()
        .NotNullable()
        .WithColumn("DataType")
        .AsInt32()
        .WithColumn("Unit")
        .AsString()
        .Nullable()
        .WithColumn("IsCustom")
        .AsBoolean()
        .NotNullable()
        .WithDefaultValue(false)
        .WithColumn("IsOptional")
        .AsBoolean()
        .Nullable()
        .WithColumn("ParentType")
        .AsInt32()
        .NotNullable();

      // The rename must run before the INSERT below, because that query joins on the new name
      // MeasuredPoints.
      Rename.Table("XrayPositionRecords").To("MeasuredPoints");

      // Unlike the tables above, this one is created with FluentMigrator's own Create rather than
      // the MeltetraCreate helper.
      Create.Table("MeasuredSpectra")
        .WithColumn("Id")
        .AsGuid()
        .PrimaryKey()
        .NotNullable()
        .WithColumn("SystemConfig_SEMModel")
        .AsString()
        .NotNullable()
        .WithColumn("SystemConfig_XRayDetectorModel")
        .AsString()
        .NotNullable()
        .WithColumn("SystemConfig_BeamVoltageKeV")
        .AsDouble()
        .NotNullable()
        .WithColumn("EnergyPerChannelKeV")
        .AsDouble()
        .NotNullable()
        .WithColumn("ZeroPeakChannelOffset")
        .AsInt32()
        .NotNullable()
        .WithColumn("ChannelCounts")
        .AsBinary()
        .NotNullable()
        .WithColumn("RealTime")
        .AsDouble()
        .Nullable()
        .WithColumn("LiveTime")
        .AsDouble()
        .Nullable()
        .WithColumn("CuCountRate")
        .AsDouble()
        .Nullable()
        .WithColumn("CalibrationAbs")
        .AsDouble()
        .Nullable()
        .WithColumn("SigmaAbs")
        .AsDouble()
        .Nullable()
        .WithColumn("SigmaLin")
        .AsDouble()
        .Nullable();

      // The INSERT has no column list, so values land by position. The SELECT order must therefore
      // match the column order of MeasuredSpectra above. For example, SemType goes into
      // SystemConfig_SEMModel, ZeroChannel into ZeroPeakChannelOffset and ChannelData into
      // ChannelCounts. The inner joins copy an XRayRecords row only when it has a MeasuredPoints
      // row with the same Id whose TileSetId matches a TileSets row. Other rows are not copied and
      // are lost when XRayRecords is dropped below. A null ChannelData makes the insert fail,
      // because ChannelCounts is not nullable.
      Execute.Sql(
            @"INSERT INTO MeasuredSpectra
                          SELECT XRayRecords.Id,
                                TileSets.SemType,
                                TileSets.XRayDetectorModel,
                                TileSets.BeamVoltageKeV,
                                EnergyPerChannelKeV,
                                ZeroChannel,
                                ChannelData,
                                RealTime,
                                LiveTime,
                                CuCountRate,
                                CalibrationAbs,
                                SigmaAbs,
                                SigmaLin
                          FROM XRayRecords
                          INNER JOIN MeasuredPoints ON MeasuredPoints.Id = XRayRecords.Id 
                          INNER JOIN TileSets ON MeasuredPoints.TileSetId = TileSets.Id");

      //Remove the old table + its data.
      Delete.Table("XRayRecords");
    }
  }
}
