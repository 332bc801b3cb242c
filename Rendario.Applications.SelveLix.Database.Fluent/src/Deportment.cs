namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System.Data;
    using FluentMigrator;

    /// <summary>
    /// Deportment of elements per compositional range.
    /// </summary>
    [Migration(201906101700)]
    public class Deportment : MeltetraMigration
    {
        /// <summary>
        /// Creates the table which stores the deportment per tile set, element and compositional range.
        /// </summary>
        public override void Up()
        {
            var descriptor = MeltetraCreate.MeltetraTable("CompositionalRangeDeportment");

            // Tile set, atomic number and range id together form the composite key, so each tile
            // set holds one percentage per element and range.
            descriptor.WithColumn("TileSet_Id").AsGuid().PrimaryKey();
            // Deleting or rekeying a tile set removes its deportment rows with it.
            descriptor.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);
            descriptor.WithColumn("AtomicNumber").AsInt16().PrimaryKey();
            descriptor.WithColumn("CompositionalRangeId").AsGuid().PrimaryKey();
            // Removing a compositional range also removes its deportment rows.
            descriptor.SQLiteForeignKey("fk_SolidSolutionCompositionalRange", null, "SolidSolutionCompositionalRange", "Id").OnDeleteOrUpdate(Rule.Cascade);

            descriptor.WithColumn("Percentage").AsDouble();
        }

        /// <summary>
        /// The undo operation.
        /// </summary>
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

    }
}
