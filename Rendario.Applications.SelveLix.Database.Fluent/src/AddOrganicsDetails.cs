/*
 * Reshapes the SelveLix schema in one forward-only migration: Recipe gains five porosity and
 * organics columns with defaults, a new TileSetProperties table is created and filled from the BSE
 * rows of TileSetResults, TileSetResults is rebuilt without its porosity columns, and
 * MineralAssociationRecords is dropped and recreated with foreign keys. FluentMigrator runs the
 * queued expressions in the order they are declared, and the data depends on that order. Porosity
 * values are copied out of TileSetResults before the table that holds them is deleted.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using JetBrains.Annotations;
using Welteren.Utils.Common.System;

// ReSharper disable once CheckNamespace
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Adds the <c>OrganiscThreshold</c>, <c>PorosityColour</c>, <c>OrganicsColour</c>,
    /// <c>PorosityDensity</c> and <c>OrganicsDensity</c> columns to the Recipe and TileSetProperties tables
    /// </summary>
    [Migration(201605091355)]
    [UsedImplicitly]
    public class AddOrganicsDetails : MeltetraMigration
    {
        /// <summary>
        /// Existing Recipe rows take the defaults, for example OrganicsThreshold 25 and
        /// OrganicsColour "#FFFF00", which lets the two NotNullable colour columns be added to a
        /// table that already holds data.
        /// </summary>
        public override void Up()
        {
            // Update Recipe table
            Alter.Table("Recipe")
                .AddColumn("OrganicsThreshold").AsInt32().Nullable().WithDefaultValue(25)
                .AddColumn("PorosityColour").AsString().NotNullable().WithDefaultValue("#FFFFFF")
                .AddColumn("OrganicsColour").AsString().NotNullable().WithDefaultValue("#FFFF00")
                .AddColumn("PorosityDensity").AsDouble().Nullable().WithDefaultValue(1)
                .AddColumn("OrganicsDensity").AsDouble().Nullable().WithDefaultValue(1);

            // Updated TileSetProperties table
            IMeltetraSQLiteCreateTableSyntax tileSetProperties = MeltetraCreate.MeltetraTable("TileSetProperties");
            // The INSERT below fills Id with the tile set's own id, so each tile set may have at
            // most one BSE result row or the primary key rejects the copy.
            tileSetProperties.WithColumn("Id").AsGuid().PrimaryKey();
            tileSetProperties.SQLiteForeignKey("fk_TileSetId", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tileSetProperties.WithColumn("PorosityThreshold").AsInt32().NotNullable();
            tileSetProperties.WithColumn("PorosityColour").AsString().NotNullable();
            tileSetProperties.WithColumn("PorosityProportion").AsFloat().Nullable();
            tileSetProperties.WithColumn("PorosityDensity").AsDouble().NotNullable();
            tileSetProperties.WithColumn("OrganicsThreshold").AsInt32().NotNullable();
            tileSetProperties.WithColumn("OrganicsColour").AsString().NotNullable();
            // The proportion columns are the only nullable ones; OrganicsProportion is given NULL
            // by the copy below because there is no source value for it.
            tileSetProperties.WithColumn("OrganicsProportion").AsFloat().Nullable();
            tileSetProperties.WithColumn("OrganicsDensity").AsDouble().NotNullable();
            // Values are matched to columns by position, not by name. TileSet_Id goes to Id,
            // PorosityThreshold and Porosity go to the porosity threshold and proportion, and the
            // rest are constants: "#FFFFFF", density 1, threshold 25, "#FFFF00", NULL and density
            // 1, the same defaults Recipe gets. Only rows whose PropertyDescriptor_ID equals the
            // Id of the descriptor named BSE are copied, so if that descriptor is absent nothing
            // is inserted.
            Execute.Sql(@"INSERT INTO TileSetProperties
                          SELECT tsr.TileSet_Id,
                                 tsr.PorosityThreshold,
                                 '#FFFFFF',
                                 tsr.Porosity,
                                 1,
                                 25,
                                 '#FFFF00',
                                 NULL,
                                 1
                          FROM TileSetResults tsr
                          WHERE tsr.PropertyDescriptor_ID = (
                              SELECT Id FROM PropertyDescriptor
                              WHERE Name = 'BSE')");

            // SQLite doesn't support DROP COLUMN and ALTER COLUMN so need create a new table with the updated Mineral column
            IMeltetraSQLiteCreateTableSyntax tsrNew = MeltetraCreate.MeltetraTable("TileSetResults_New");
            // The column list leaves out Porosity and PorosityThreshold, which is why the
            // TileSetProperties copy above has to run before this rebuild.
            tsrNew.WithColumn("Id").AsGuid().NotNullable().PrimaryKey();
            tsrNew.WithColumn("TileSet_Id").AsGuid().NotNullable();
            tsrNew.SQLiteForeignKey("fk_TileSet_Id", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tsrNew.WithColumn("Histogram_Id").AsGuid().NotNullable();
            tsrNew.SQLiteForeignKey("fk_Histogram_Id", null, "Histogram", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tsrNew.WithColumn("PropertyDescriptor_Id").AsGuid().Nullable();
            tsrNew.SQLiteForeignKey("fk_PropertyDescriptor_Id", null, "PropertyDescriptor", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tsrNew.WithColumn("Mineral_Id").AsGuid().Nullable();
            tsrNew.SQLiteForeignKey("fk_Mineral_Id", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tsrNew.WithColumn("AtomicNumber").AsInt32().Nullable();
            // Only the six kept columns are copied, and each row keeps its existing Id.
            Execute.Sql(@"INSERT INTO TileSetResults_New(Id, TileSet_Id, Histogram_Id, PropertyDescriptor_Id, Mineral_Id, AtomicNumber)
                          SELECT Id, TileSet_Id, Histogram_Id, PropertyDescriptor_Id, Mineral_Id, AtomicNumber
                          FROM TileSetResults");
            // The old table is deleted only after its rows are copied, and the rename then gives
            // the new table the old name, so later code still finds TileSetResults.
            Delete.Table("TileSetResults");
            Rename.Table("TileSetResults_New").To("TileSetResults");

            // SQLite doesn't support DROP COLUMN and ALTER COLUMN so need create a new table by dropping and recreating the affected tables
            Delete.Table("MineralAssociationRecords");
            // No rows are copied before the delete above, so existing association records are
            // discarded and the recreated table starts empty, now with foreign keys.
            IMeltetraSQLiteCreateTableSyntax recreateMar = MeltetraCreate.MeltetraTable("MineralAssociationRecords");
            // Foreign key added for existing columns in prior migrations that opted out of adding a FK; now including
            recreateMar.WithColumn("Id").AsGuid().NotNullable().PrimaryKey();
            recreateMar.WithColumn("RegionOfInterestId").AsGuid().NotNullable();
            // Deleting or updating a region of interest now cascades to its association records.
            recreateMar.SQLiteForeignKey("fk_RegionOfInterestId", null, "RegionsOfInterest", "Id").OnDeleteOrUpdate(Rule.Cascade);
            recreateMar.WithColumn("Mineral1Id").AsGuid().Nullable();
            recreateMar.SQLiteForeignKey("fk_Mineral1Id", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
            recreateMar.WithColumn("Mineral1Type").AsInt32().NotNullable();
            // The mineral ids may be NULL while both type columns are required.
            recreateMar.WithColumn("Mineral2Id").AsGuid().Nullable();
            recreateMar.SQLiteForeignKey("fk_Mineral2Id", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
            recreateMar.WithColumn("Mineral2Type").AsInt32().NotNullable();
            recreateMar.WithColumn("AssociationTotal").AsDouble().NotNullable();
        }

        /// <summary>
        /// Nothing is undone here; rolling back past this migration leaves the new columns and
        /// tables in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
