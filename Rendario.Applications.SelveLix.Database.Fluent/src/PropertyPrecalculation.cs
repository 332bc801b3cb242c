namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System.Data;
    using FluentMigrator;

    /// <summary>
    /// A precalculation of additional properties.
    /// This allows us to calculate expensive ancillary properties once for a sample,
    /// rather than multiple times on an ongoing basis
    /// </summary>
    [Migration(201907221700)]
    public class PropertyPrecalculation : MeltetraMigration
    {
        /// <summary>
        /// Creates the table which stores precalculated values on a per particle basis.
        /// </summary>
        public override void Up()
        {
            var descriptor = MeltetraCreate.MeltetraTable("ParticlePropertyPrecalculations");

            // A surrogate Id is the key, so nothing here stops several rows for the same particle
            // and range.
            descriptor.WithColumn("Id").AsGuid().PrimaryKey();
            descriptor.WithColumn("ParticleId").AsGuid().NotNullable();
            // Rows follow their particle: deleting or rekeying it cascades here.
            descriptor.SQLiteForeignKey("fk_Particles", null, "Particles", "Id").OnDeleteOrUpdate(Rule.Cascade);
            descriptor.WithColumn("CompositionalRangeId").AsGuid().NotNullable();
            // Rows also cascade from their compositional range.
            descriptor.SQLiteForeignKey("fk_SolidSolutionCompositionalRange", null, "SolidSolutionCompositionalRange", "Id").OnDeleteOrUpdate(Rule.Cascade);

            // Both values are nullable; a missing value is stored as null, not zero.
            descriptor.WithColumn("LiberationWeight").AsDouble();
            descriptor.WithColumn("LiberationPerimeter").AsDouble();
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
