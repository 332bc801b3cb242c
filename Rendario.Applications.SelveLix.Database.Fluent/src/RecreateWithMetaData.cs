/*
 * Rebuilds both tables into a new shape with renamed and retyped columns, and copies every
 * existing row across. The old tables are renamed aside, the new tables are created, rows are
 * copied with positional INSERT ... SELECT statements, and the old tables are dropped last.
 * Columns that the old rows lack are filled with fixed constants, so every migrated row receives
 * the same values for them.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201502251450)]
    public class RecreateWithMetaData : Migration
    {
        public override void Up()
        {
            // Both renames run before any Create so that the new tables can take the original
            // names.
            Rename.Table("TileSets").To("Old_TileSets");
            Rename.Table("XRayRecords").To("Old_XRayRecords");

            // BeamVoltageKeV changes from int to double and becomes required; the copy below does
            // not carry the old voltage over.
            Create.Table("TileSets")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("SemType").AsString().NotNullable()
                .WithColumn("BeamVoltageKeV").AsDouble().NotNullable()
                .WithColumn("PixelSizeMicrons").AsDouble().NotNullable()
                .WithColumn("StitchInformation").AsString().Nullable();

            // The INSERT below names no target columns, so it must follow this column order.
            Create.Table("XRayRecords")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("TileSetId").AsGuid().NotNullable()
                .WithColumn("TileX").AsInt32().NotNullable()
                .WithColumn("TileY").AsInt32().NotNullable()
                .WithColumn("PositionX").AsInt32().NotNullable()
                .WithColumn("PositionY").AsInt32().NotNullable()
                .WithColumn("XRayDetectorModel").AsString().NotNullable()
                .WithColumn("EnergyPerChannelKeV").AsDouble().NotNullable()
                .WithColumn("ZeroChannel").AsInt32().NotNullable()
                .WithColumn("ChannelData").AsBinary().NotNullable()
                .WithColumn("RealTime").AsDouble().Nullable()
                .WithColumn("LiveTime").AsDouble().Nullable()
                .WithColumn("MnFWHM").AsDouble().Nullable()
                .WithColumn("CuCountRate").AsDouble().Nullable()
                .WithColumn("CalibrationAbs").AsDouble().Nullable() // InitialMigration included these columns as Not Nullable, causing serious bugs for databases with NULLed fields.
                .WithColumn("SigmaAbs").AsDouble().Nullable() // I have chosen to NOT-Modify the InitialMigration and instead to allow these columns to be NULL.
                .WithColumn("SigmaLin").AsDouble().Nullable(); // This has the least effect on actual data in each column.


            // Every tile set gets the same SEM type, beam voltage and pixel size, and
            // StitchInformation is left null; only Id comes from the old row.
            Execute.Sql(
                @"INSERT INTO TileSets
                  SELECT Id, 'Quanta FEG', 0.2, 1.953125E-7, null
                  FROM Old_TileSets");

            // Old columns map by position: XCoord and YCoord become PositionX and PositionY,
            // CalibrationLin becomes EnergyPerChannelKeV, ChannelOffset becomes ZeroChannel, and
            // LifeTime becomes LiveTime. TileX, TileY and MnFWHM are written as 0, CuCountRate as
            // a constant, and the detector model as one fixed string.
            Execute.Sql(
                @"INSERT INTO XRayRecords
                  SELECT Id, TileSetId, 0, 0, XCoord, YCoord, 'XFlash 5030', CalibrationLin, ChannelOffset,
                         ChannelData, RealTime, LifeTime, 0, 200000, CalibrationAbs, SigmaAbs, SigmaLin
                  FROM Old_XRayRecords");

            Delete.Table("Old_TileSets");
            Delete.Table("Old_XRayRecords");
        }

        private void FailIfDatabaseIsPopulated(IDbConnection connection, IDbTransaction transaction)
        {
            using (var command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "Select count(*) from TileSets";
                var numRecords = (long) command.ExecuteScalar();
                if (numRecords > 0)
                {
                    throw new System.NotSupportedException("Updates to databases/data created before 2015-02-25 are not supported");
                }
            }
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
