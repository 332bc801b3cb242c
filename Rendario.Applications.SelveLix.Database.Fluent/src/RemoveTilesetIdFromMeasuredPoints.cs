/*
 * Removes TileSetId from MeasuredPoints and from the keys of the two spatial lookup tables. SQLite
 * cannot change a table's primary key in place, so each lookup table is renamed aside, recreated
 * with a key over positions only, and refilled from the renamed copy. The copy is then dropped and
 * an index without TileSetId is created. Both statement lists run in order inside the transaction
 * that Execute.WithConnection passes.
 */
using System;
using System.Data;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202107121650L)]
    public class RemoveTilesetIdFromMeasuredPoints : MeltetraMigration
    {

        /// <summary>
        /// With TileSetId gone from the key, two old rows with the same TileX, TileY, PositionX and
        /// PositionY under different tile sets would collide, and the INSERT ... SELECT would fail
        /// on the primary key. MeasuredPoints loses its column only as the last step.
        /// </summary>
        private static readonly string[] MeasuredPointTableSql = new string[]
        {
            "DROP INDEX IX_MeasuredPointSpatialLookup_TileSetId_TileY_TileX_PositionY_PositionX",
            "ALTER TABLE MeasuredPointSpatialLookup RENAME TO MeasuredPointSpatialLookupOld",
            "CREATE TABLE 'MeasuredPointSpatialLookup' ('TileX' INTEGER NOT NULL, 'TileY' INTEGER NOT NULL, 'PositionX' INTEGER NOT NULL, 'PositionY' INTEGER NOT NULL, 'MeasuredPoint_Id' UNIQUEIDENTIFIER NOT NULL, CONSTRAINT 'PK_MeasuredPointSpatialLookup' PRIMARY KEY ('TileX', 'TileY', 'PositionX', 'PositionY'))",
            "INSERT INTO MeasuredPointSpatialLookup (TileX,TileY,PositionX,PositionY,MeasuredPoint_Id) SELECT TileX,TileY,PositionX,PositionY,MeasuredPoint_Id FROM MeasuredPointSpatialLookupOld",
            "DROP TABLE MeasuredPointSpatialLookupOld",
            "CREATE INDEX 'IX_MeasuredPointSpatialLookup_TileY_TileX_PositionY_PositionX' ON 'MeasuredPointSpatialLookup' ('TileY' ASC, 'TileX' ASC, 'PositionY' ASC, 'PositionX' ASC)",
            "ALTER TABLE MeasuredPoints DROP Column TileSetId"
        };

        /// <summary>
        /// GlobalPositionX and GlobalPositionY alone form the new key, so the same collision rule
        /// applies; both are declared INTEGER without NOT NULL.
        /// </summary>
        private static readonly string[] ProcessedResultsTableSql = new string[]
        {
            "DROP INDEX IX_PixelClassificationSpatialLookup_TileSetId_GlobalPositionX_GlobalPositionY",
            "ALTER TABLE PixelClassificationSpatialLookup rename to PixelClassificationSpatialLookupOld",
            "CREATE TABLE 'PixelClassificationSpatialLookup' ('GlobalPositionX' INTEGER, 'GlobalPositionY' INTEGER, 'MeasuredPoint_Id' UNIQUEIDENTIFIER NOT NULL, CONSTRAINT 'PK_PixelClassificationSpatialLookup' PRIMARY KEY ('GlobalPositionX', 'GlobalPositionY') )",
            "INSERT INTO PixelClassificationSpatialLookup(GlobalPositionX, GlobalPositionY, MeasuredPoint_Id) SELECT GlobalPositionX,GlobalPositionY,MeasuredPoint_Id FROM PixelClassificationSpatialLookupOld",
            "DROP TABLE PixelClassificationSpatialLookupOld",
            "CREATE INDEX 'IX_PixelClassificationSpatialLookup_GlobalPositionX_GlobalPositionY' ON 'PixelClassificationSpatialLookup' ('GlobalPositionX' ASC, 'GlobalPositionY' ASC)",
        };

        public override void Up()
        {
            Execute.WithConnection(
                (IDbConnection c, IDbTransaction t) =>
                {
                    // Both lists share c and t, so an exception from either propagates out of the
                    // same transaction.
                    RunCommands(c, t, MeasuredPointTableSql);
                    RunCommands(c, t, ProcessedResultsTableSql);
                }
            );
        }

        /// <summary>
        /// One command object is reused with new text for each statement; the first statement that
        /// throws stops the rest.
        /// </summary>
        private static void RunCommands(IDbConnection c, IDbTransaction t, string[] commands)
        {
            using (var sqlCommand = c.CreateCommand())
            {
                sqlCommand.Transaction = t;
                foreach (var command in commands)
                {
                    sqlCommand.CommandText = command;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
