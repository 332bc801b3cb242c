/*
 * Migration that adds a Background classification and rebuilds three result tables. Inside one
 * connection action it finds the 'Mineral Variety' grouping level and, only when it exists,
 * inserts a chain of four rows that all use Guid.Empty as their id: a category, a solid solution
 * pointing to that category, a range definition pointing to the solution, and a compositional
 * range pointing to the definition. It then drops and recreates ParticleProperty, GrainProperty
 * and ModalMinRecords with new columns and foreign keys, dropping the ModalMineralogySamples view
 * as well. Down throws, so none of this can be reverted.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;

    using FluentMigrator;

    using Newtonsoft.Json;

    using Rendario.Applications.SelveLix.Utils;

    [Migration(201908230722)]
    public class GrainAssociations : MeltetraMigration
    {
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
                                   {
                                       // Guid.Empty doubles as 'not found', so a grouping level
                                       // whose real id were Guid.Empty would also skip the
                                       // inserts.
                                       var varietyGroupingId = Guid.Empty;
                                       using (var selectMineralVariety = c.CreateCommand())
                                       {
                                           selectMineralVariety.Transaction = t;
                                           // Reads the id with a reader loop rather than
                                           // ExecuteScalar, so zero matches leave
                                           // varietyGroupingId at Guid.Empty.
                                           selectMineralVariety.CommandText = "SELECT Id FROM GroupingLevel WHERE Name='Mineral Variety'";
                                           using (var varietyGroupingReader = selectMineralVariety.ExecuteReader())
                                           {
                                               // If several rows share the name, the id from the
                                               // last row read wins.
                                               while (varietyGroupingReader.Read())
                                               {
                                                   varietyGroupingId = varietyGroupingReader.GetGuid(0);
                                               }
                                           }
                                       }

                                       // This return only leaves the lambda; the table rebuild
                                       // after Execute.WithConnection still runs when the grouping
                                       // level is missing.
                                       if (varietyGroupingId == Guid.Empty)
                                       {
                                           return;
                                       }

                                       using (var insertCategory = c.CreateCommand())
                                       {
                                           insertCategory.Transaction = t;
                                           insertCategory.CommandText = "INSERT INTO Category(Id, Name, CategoryId, CategoryParent_Id, Level_Id) VALUES(@c1, @c2, @c3, @c4, @c5)";
                                           // The fixed Guid.Empty id is what the solid solution
                                           // row below uses as its Category_Id.
                                           insertCategory.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = Guid.Empty });
                                           insertCategory.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = "Background" });
                                           insertCategory.Parameters.Add(new SQLiteParameter("@c3", DbType.String) { Value = "" });
                                           // No parent category is set; the level is the 'Mineral
                                           // Variety' id found above.
                                           insertCategory.Parameters.Add(new SQLiteParameter("@c4", DbType.Guid) { Value = DBNull.Value });
                                           insertCategory.Parameters.Add(new SQLiteParameter("@c5", DbType.Guid) { Value = varietyGroupingId });
                                           insertCategory.ExecuteNonQuery();
                                       }

                                       using (var insertSolidSolution = c.CreateCommand())
                                       {
                                           insertSolidSolution.Transaction = t;
                                           insertSolidSolution.CommandText = "INSERT INTO SolidSolution(Id, Name, Category_Id, Series) VALUES(@c1, @c2, @c3, @c4)";
                                           insertSolidSolution.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = Guid.Empty });
                                           insertSolidSolution.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = "Background" });
                                           insertSolidSolution.Parameters.Add(new SQLiteParameter("@c3", DbType.Guid) { Value = Guid.Empty });
                                           insertSolidSolution.Parameters.Add(new SQLiteParameter("@c4", DbType.Boolean) { Value = false });
                                           insertSolidSolution.ExecuteNonQuery();
                                       }

                                       using (var insertRangeDefinition = c.CreateCommand())
                                       {
                                           insertRangeDefinition.Transaction = t;
                                           insertRangeDefinition.CommandText = "INSERT INTO SolidSolutionCompositionalRangeDefinition(Id, SolidSolutionId, RecipeId, VertexStore) VALUES(@c1, @c2, @c3, @c4)";
                                           insertRangeDefinition.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = Guid.Empty });
                                           insertRangeDefinition.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = Guid.Empty });
                                           insertRangeDefinition.Parameters.Add(new SQLiteParameter("@c3", DbType.Guid) { Value = DBNull.Value });
                                           insertRangeDefinition.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = DBNull.Value });
                                           insertRangeDefinition.ExecuteNonQuery();
                                       }

                                       // An empty Point array serializes to the JSON text [], so
                                       // the range stores no vertices, paired with EntireRangeFlag
                                       // set to true below.
                                       var rangeStore = JsonConvert.SerializeObject(new Point[] { });
                                       
                                       using (var insertCompositionalRange = c.CreateCommand())
                                       {
                                           insertCompositionalRange.Transaction = t;
                                           insertCompositionalRange.CommandText = "INSERT INTO SolidSolutionCompositionalRange(Id, SolidSolutionCompositionalRangeDefinitionId, Name, Colour, RangeStore, EntireRangeFlag, Impossible) VALUES(@c1, @c2, @c3, @c4, @c5, @c6, @c7)";
                                           // The range's own id and its definition id are both
                                           // Guid.Empty, matching the definition row inserted just
                                           // above.
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = Guid.Empty });
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = Guid.Empty });
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c3", DbType.String) { Value = "Background" });
                                           // Magenta, or course
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = Color.FromArgb(140,20,140).ToHexString() });
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c5", DbType.String) { Value = rangeStore });
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c6", DbType.Boolean) { Value = true });
                                           insertCompositionalRange.Parameters.Add(new SQLiteParameter("@c7", DbType.Boolean) { Value = false });
                                           insertCompositionalRange.ExecuteNonQuery();

                                       }

                                   });


            // Delete.Table drops the old table with its rows; the new one starts empty, so any
            // earlier property data is not carried over.
            Delete.Table("ParticleProperty");
            var particleProperty = MeltetraCreate.MeltetraTable("ParticleProperty");
            particleProperty.WithColumn("Id").AsGuid().PrimaryKey();
            // Each property row is tied to a Particles row with a cascade rule, so deleting or
            // updating that particle carries over to its properties.
            particleProperty.SQLiteForeignKey("fk_Particles", null, "Particles", "Id").OnDeleteOrUpdate(Rule.Cascade);
            particleProperty.WithColumn("PixelArea").AsDouble();
            particleProperty.WithColumn("GreensArea").AsDouble();
            // Perimeter is stored as text and its length separately as a double; the same four
            // data columns are repeated for GrainProperty below.
            particleProperty.WithColumn("Perimeter").AsString();
            particleProperty.WithColumn("PerimeterLength").AsDouble();

            Delete.Table("GrainProperty");
            var grainProperty = MeltetraCreate.MeltetraTable("GrainProperty");
            grainProperty.WithColumn("Id").AsGuid().PrimaryKey();
            // Same layout as ParticleProperty, but keyed to Grains.
            grainProperty.SQLiteForeignKey("fk_Grains", null, "Grains", "Id").OnDeleteOrUpdate(Rule.Cascade);
            grainProperty.WithColumn("PixelArea").AsDouble();
            grainProperty.WithColumn("GreensArea").AsDouble();
            grainProperty.WithColumn("Perimeter").AsString();
            grainProperty.WithColumn("PerimeterLength").AsDouble();

            Delete.Table("ModalMinRecords");
            // ModalMineralogySamples reads the MineralId the new table no longer has.
            Execute.Sql("DROP VIEW IF EXISTS ModalMineralogySamples");
            var modalMinRecords = MeltetraCreate.MeltetraTable("ModalMinRecords");
            modalMinRecords.WithColumn("Id").AsGuid().PrimaryKey().NotNullable();
            modalMinRecords.WithColumn("CompositionalRangeId").AsGuid();
            // The compositional range and tile set links both cascade, so removing a range or tile
            // set removes its records.
            modalMinRecords.SQLiteForeignKey("fk_SolidSolutionCompositionalRange", null, "SolidSolutionCompositionalRange", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            // Areas are kept as the same PixelArea and GreensArea double pair that the property
            // tables use.
            modalMinRecords.WithColumn("PixelArea").AsDouble();
            modalMinRecords.WithColumn("GreensArea").AsDouble();
            modalMinRecords.WithColumn("TileSetId").AsGuid();
            modalMinRecords.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            // Not nullable, and rows inserted without a value get Guid.Empty.
            modalMinRecords.WithColumn("BseHistogramId").AsGuid().NotNullable().WithDefaultValue(Guid.Empty);
            // GrainId may be NULL and its key uses Rule.None, so unlike the range and tile set
            // links, removing a grain does not cascade to the record.
            modalMinRecords.WithColumn("GrainId").AsGuid().Nullable();
            modalMinRecords.SQLiteForeignKey("fk_Grain", null, "Grains", "Id")
                .OnDeleteOrUpdate(Rule.None);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
