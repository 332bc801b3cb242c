/*
 * Up adds tables for reference spectra, element colours and named element palettes, then rebuilds
 * Recipe so that it can point at an element palette and a category palette. The rebuild creates
 * RecipeNew, copies each Recipe row's Id and Name into it, drops Recipe and renames RecipeNew to
 * Recipe. These steps must run in that order: the copy reads Recipe before it is deleted, and the
 * rename needs the name Recipe to be free.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;

    using FluentMigrator;

    /// <summary>
    /// The add elemental spectra.
    /// </summary>
    [Migration(201506241341)]
    public class AddElementalSpectra : MeltetraMigration
    {
        #region Public Methods and Operators

        /// <summary>
        /// The up.
        /// </summary>
        public override void Up()
        {
            // Spectra
            this.Create.Table("ElementReferenceSpectra")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("SystemConfig_SEMModel").AsString().NotNullable()
                .WithColumn("SystemConfig_XRayDetectorModel").AsString().NotNullable()
                .WithColumn("SystemConfig_BeamVoltageKeV").AsDouble().NotNullable()
                .WithColumn("EnergyPerChannelKeV").AsDouble().NotNullable()
                .WithColumn("ZeroPeakChannelOffset").AsInt32().NotNullable()
                .WithColumn("ChannelCounts").AsBinary().NotNullable()
                .WithColumn("RealTime").AsDouble().Nullable()
                .WithColumn("LiveTime").AsDouble().Nullable()
                .WithColumn("CuCountRate").AsDouble().Nullable()
                .WithColumn("CalibrationAbs").AsDouble().Nullable()
                .WithColumn("SigmaAbs").AsDouble().Nullable()
                .WithColumn("SigmaLin").AsDouble().Nullable()
                .WithColumn("AtomicNumber").AsInt32().NotNullable();

            // Element Colours
            this.Create.Table("ElementColours")
                .WithColumn("ElementPalette_Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("AtomicNumber").AsInt32().NotNullable().PrimaryKey()
                .WithColumn("Colour").AsString().NotNullable();

            // Element Palettes
            this.Create.Table("ElementPalette")
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("Name").AsString().NotNullable();

            // RecipeNew
            var table = MeltetraCreate.MeltetraTable("RecipeNew");
            table.WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("Name").AsString().NotNullable();
            // Nullable, because the rows copied in below supply only Id and Name, so every
            // existing recipe starts with no palette.
            table.WithColumn("ElementPalette").AsGuid().Nullable();
            // Declared through the Meltetra table builder straight after the ElementPalette
            // column, and aimed at the Id of the ElementPalette table created above.
            table.SQLiteForeignKey("fk_Element_Palette", null, "ElementPalette", "Id");
            table.WithColumn("CategoryPalette").AsGuid().Nullable();
            table.SQLiteForeignKey("fk_Category_Palette", null, "Palette", "Id");

            // The format call yields a plain INSERT ... SELECT from Recipe. Only Id and Name are
            // carried over, so any other column Recipe holds is not kept in the rebuilt table.
            Execute.Sql(
                string.Format(
                    @"INSERT INTO RecipeNew (Id, Name)
                          SELECT Id,
                               Name
                        FROM {0}", "Recipe"));
                                      
            this.Delete.Table("Recipe");
            this.Rename.Table("RecipeNew").To("Recipe");
        }
        #endregion

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
