/*
 * Replaces the modal mineral records and regions of interest with a layout built on tile sets,
 * particles and grains. Up drops the old ModalMinRecords table and recreates it, linked to Mineral
 * and TileSets with an optional grain. It then adds Grains, Particles and ParticleFragments, and
 * finally rebuilds RegionsOfInterest. Rows in the two dropped tables are not carried over. Down
 * throws, so this migration cannot be rolled back.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using FluentMigrator;
    using System;
    using System.Data;

    [Migration(201805211400)]
    public class ParticlesAndGrains : MeltetraMigration
	{
        public override void Up()
        {
            // Dropping rather than altering discards every existing modal record, so the new table
            // starts empty.
            Delete.Table("ModalMinRecords");
            // ModalMass, and ElementalAssay through it, read the RegionOfInterestId the new table
            // no longer has; they go with the old table, as a view that cannot be read stops later
            // ALTER TABLE statements.
            Execute.Sql("DROP VIEW IF EXISTS ElementalAssay");
            Execute.Sql("DROP VIEW IF EXISTS ModalMass");

            // The Mineral and TileSets links cascade, but GrainId uses Rule.None, so deleting or
            // changing a grain is not passed on to the records that name it.
            MeltetraCreate.MeltetraTable("ModalMinRecords")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("MineralId").AsGuid()
                .SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("TileSetId").AsGuid()
                .SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("PixelConcentrationTotal").AsDouble().NotNullable()
                .WithColumn("HasDominantPixel").AsBoolean().Nullable()
                .WithColumn("BseHistogramId").AsGuid().NotNullable().WithDefaultValue(Guid.Empty)
                .WithColumn("BrightestDominantPixel").AsDouble().NotNullable().WithDefaultValue(0)
                .WithColumn("GrainId").AsGuid().Nullable().SQLiteForeignKey("fk_Grain", null, "Grains", "Id").OnDeleteOrUpdate(Rule.None);

            // The particle, solid solution and mineral links are all optional and set no cascade
            // rule; the four RegionBounds columns hold an integer bounding box beside the binary
            // Mask.
            MeltetraCreate.MeltetraTable("Grains")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("ParticleId").AsGuid().Nullable().SQLiteForeignKey("fk_Particles", null, "Particles", "Id")
                .WithColumn("SolidSolutionId").AsGuid().Nullable().SQLiteForeignKey("fk_SolidSolution", null, "SolidSolution", "Id")
                .WithColumn("MineralId").AsGuid().Nullable().SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id")
                .WithColumn("Mask").AsBinary().Nullable()
                .WithColumn("RegionBounds_MinX").AsInt32()
                .WithColumn("RegionBounds_MinY").AsInt32()
                .WithColumn("RegionBounds_MaxX").AsInt32()
                .WithColumn("RegionBounds_MaxY").AsInt32();

            // Unlike grains and fragments, a particle must name a tile set and is deleted along
            // with it.
            MeltetraCreate.MeltetraTable("Particles")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("TileSetId").AsGuid().NotNullable().SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("RegionBounds_MinX").AsInt32()
                .WithColumn("RegionBounds_MinY").AsInt32()
                .WithColumn("RegionBounds_MaxX").AsInt32()
                .WithColumn("RegionBounds_MaxY").AsInt32();

            MeltetraCreate.MeltetraTable("ParticleFragments")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("ParticleId").AsGuid().Nullable().SQLiteForeignKey("fk_Particles", null, "Particles", "Id")
                .WithColumn("RegionBounds_MinX").AsInt32()
                .WithColumn("RegionBounds_MinY").AsInt32()
                .WithColumn("RegionBounds_MaxX").AsInt32()
                .WithColumn("RegionBounds_MaxY").AsInt32()
                .WithColumn("Mask").AsBinary();

            // The old table is dropped only here, after the new tables exist, and its rows are not
            // copied into the rebuilt one.
            Delete.Table("RegionsOfInterest");

            // The position and size columns are required, while PixelsXrayed may be null.
            MeltetraCreate.MeltetraTable("RegionsOfInterest")
                .WithColumn("Id").AsGuid().PrimaryKey()
                .WithColumn("TileSetId").AsGuid().NotNullable().SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("RoiNumber").AsInt32().NotNullable()
                .WithColumn("Name").AsString()
                .WithColumn("PositionX").AsInt32().NotNullable()
                .WithColumn("PositionY").AsInt32().NotNullable()
                .WithColumn("Width").AsInt32().NotNullable()
                .WithColumn("Height").AsInt32().NotNullable()
                .WithColumn("PixelsXrayed").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            // Rolling back past this version fails here.
            throw new NotImplementedException();
        }
    }
}
