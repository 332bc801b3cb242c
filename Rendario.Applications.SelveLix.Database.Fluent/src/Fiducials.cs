/*
 * Creates the Fiducials and StagePositions tables with the same layout. Each has a Guid primary
 * key Id and a TileSetId column, a foreign key to TileSets.Id that cascades on delete or update,
 * and nullable double columns X, Y, Z, R and T that default to 0. Up creates both tables in turn.
 * Down throws NotImplementedException.
 */
using FluentMigrator;
using System;
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(202101150906)]
	public class Fiducials : MeltetraMigration
	{
		public override void Up() {
			CreateFiducials();
			CreateStagePositions();
		}

		private void CreateFiducials() {
			MigrationBehaviour.IMeltetraSQLiteCreateTableSyntax ext = MeltetraCreate.MeltetraTable("Fiducials");
			ext.WithColumn("Id").AsGuid().PrimaryKey()
				.NotNullable();
			ext.WithColumn("TileSetId")
				.AsGuid();
			// Cascade means deleting or re-keying a tileset removes or updates its fiducial rows
			// with it.
			ext.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id")
				.OnDeleteOrUpdate(System.Data.Rule.Cascade);
			// Nullable with a default of 0, so an insert that omits a coordinate stores 0 rather
			// than NULL.
			ext.WithColumn("X").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("Y").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("Z").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("R").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("T").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
		}

		private void CreateStagePositions() {
			MigrationBehaviour.IMeltetraSQLiteCreateTableSyntax ext = MeltetraCreate.MeltetraTable("StagePositions");
			ext.WithColumn("Id").AsGuid().PrimaryKey()
				.NotNullable();
			ext.WithColumn("TileSetId")
				.AsGuid();
			// Same cascading link to TileSets as the fiducials table, so stage positions follow
			// their tileset's deletion or update.
			ext.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id")
				.OnDeleteOrUpdate(System.Data.Rule.Cascade);
			ext.WithColumn("X").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("Y").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("Z").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("R").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
			ext.WithColumn("T").AsDouble()
				.Nullable()
				.WithDefaultValue(0);
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
