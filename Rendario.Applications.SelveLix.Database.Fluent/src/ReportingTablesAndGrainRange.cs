using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Schema that the reporting views of 201907241700 and later read and XRayDbContext maps, and
    /// that no other migration makes: the per-range sum spectra and element assays, and the
    /// compositional range of each grain.
    /// </summary>
    [Migration(201907241600)]
    public class ReportingTablesAndGrainRange : MeltetraMigration
    {
        public override void Up()
        {
            Create.Table("SumSpectrumMetadata")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("CompositionalRangeId").AsGuid().NotNullable()
                .WithColumn("TileSet_Id").AsGuid().NotNullable()
                .WithColumn("Spectrum").AsBinary().Nullable()
                .WithColumn("TotalCounts").AsInt64().NotNullable()
                .WithColumn("Density").AsDouble().NotNullable();

            Create.Table("CompositionalRangeAssay")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("TileSet_Id").AsGuid().NotNullable()
                .WithColumn("CompositionalRangeId").AsGuid().NotNullable()
                .WithColumn("AtomicNumber").AsInt32().NotNullable()
                .WithColumn("Percentage").AsDouble().NotNullable();

            Alter.Table("Grains").AddColumn("CompositionalRangeId").AsGuid().Nullable();
        }
    }
}
