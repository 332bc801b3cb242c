/*
 * Adds a TileSetIdLookup table that maps an external Guid to a tile set, and fills it for the tile
 * sets that already exist. The table is created first, and the seeding runs afterwards through a
 * connection callback on the migration's transaction.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202003091413)]
    public class AddTileSetIdLookup : MeltetraMigration
    {
        private const string TileSetsTable = "TileSets";
        private const string TileSetIdLookupTable = "TileSetIdLookup";

        public override void Up()
        {
            MeltetraCreate.MeltetraTable(TileSetIdLookupTable)
                .WithColumn("ExternalId").AsGuid().PrimaryKey()
                .WithColumn("TileSet_Id").AsGuid().NotNullable()
                    .SQLiteForeignKey("fk_TileSets", null, TileSetsTable, "Id")
                        .OnDeleteOrUpdate(Rule.Cascade);

            Execute.WithConnection(delegate (IDbConnection c, IDbTransaction t) {
                this.CreateIdLookupForExistingTileSets(c, t);
            });
        }

        /// <summary>
        /// Each existing tile set gets one row whose ExternalId equals its own Id, so a tile set
        /// with Id G yields the row (G, G); tile sets added after this migration get no row from
        /// it.
        /// </summary>
        private void CreateIdLookupForExistingTileSets(IDbConnection c, IDbTransaction t)
        {
            using (var call = c.CreateCommand())
            {
                call.Transaction = t;
                call.CommandText = @"INSERT INTO TileSetIdLookup (ExternalId, TileSet_Id)SELECT Id, Id FROM TileSets";

                call.ExecuteNonQuery();
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
