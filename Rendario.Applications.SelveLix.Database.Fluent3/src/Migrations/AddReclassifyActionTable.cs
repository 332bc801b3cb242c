/*
 * Creates the ReclassifyActions table, where each row names an action code for a tile set plus
 * optional JSON parameters. Up then seeds it with two rebuild actions for the first tile set
 * found. When TileSets is empty, only the table is created.
 */
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;


[Migration(202305181016)]
public class AddReclassifyActionTable : Migration
{
	private const string TableName = "ReclassifyActions";

	/// <summary>
	/// Action codes stored in the Action column; the inserted rows ask for the measurement point
	/// particle lookup and the element maps to be rebuilt.
	/// </summary>
	private const string ReclassifyAction_ForceMeasurePointParticleTableToRebuild =
		"RebuildMeasurementPointParticleLookup";

	private const string ReclassifyAction_ForceRebuildElementLayers =
		"RebuildElementMaps";

	public override void Up()
	{
		CreateReclassifyActionsTable();

		Execute.WithConnection((c, t) =>
		{
			// The callback runs on the migration's connection and transaction, after the queued
			// table creation.
			Guid? tilesetId = ReadTilesetId(c, t);
			if (tilesetId == null) return;

			PopulateReclassifyActionsTable(c, t, tilesetId.Value);
		});
	}

	private void CreateReclassifyActionsTable()
	{
		Create.Table(TableName)
			.WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
			.WithColumn("TileSet_Id").AsGuid().NotNullable()
				.ForeignKey("fk_TileSets", null, "TileSets", "Id")
				.OnDeleteOrUpdate(Rule.Cascade)
			.WithColumn("Action").AsString().NotNullable()			// Serialized ReclassificationAction.Code
			.WithColumn("Parameters").AsString().Nullable();			// Serialized JSON dictionary for parameters

	}

	/// <summary>
	/// Returns the Id of whichever TileSets row the reader yields first, or null when there are
	/// none.
	/// </summary>
	private static Guid? ReadTilesetId(IDbConnection c, IDbTransaction t)
	{
		Guid? result = null;
		using (var selectCommand = c.CreateCommand())
		{
			selectCommand.Transaction = t;
			selectCommand.CommandText = "SELECT Id FROM TileSets";
			using var tilesetReader = selectCommand.ExecuteReader();
			while (tilesetReader.Read())
			{
				result = tilesetReader.GetGuid(0);
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// One command is prepared once and run twice. Only the Id and Action parameter objects change
	/// between runs, so each row gets its own Guid. Parameters stays NULL.
	/// </summary>
	private static void PopulateReclassifyActionsTable(IDbConnection c, IDbTransaction t, Guid tilesetId)
	{
		System.Data.SQLite.SQLiteParameter actionParam = new System.Data.SQLite.SQLiteParameter("@Action", DbType.String);
		System.Data.SQLite.SQLiteParameter idParam = new System.Data.SQLite.SQLiteParameter("@Id", DbType.Guid);
		string sqlInsert = @"INSERT INTO ReclassifyActions 
(Id, TileSet_Id, Action) 
VALUES
(@Id, @TilesetId, @Action)";

		using var insertCmd = c.CreateCommand();

		insertCmd.Transaction = t;
		insertCmd.CommandText = sqlInsert;
		insertCmd.Parameters.Add(idParam);
		insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@TilesetId", DbType.Guid) { Value = tilesetId});
		insertCmd.Parameters.Add(actionParam);

		// A new Id is needed before each execution, because Id is the primary key.
		idParam.Value = Guid.NewGuid();
		actionParam.Value =ReclassifyAction_ForceMeasurePointParticleTableToRebuild;
		insertCmd.ExecuteNonQuery();

		idParam.Value = Guid.NewGuid();
		actionParam.Value = ReclassifyAction_ForceRebuildElementLayers;
		insertCmd.ExecuteNonQuery();
	}

	public override void Down()
	{
		throw new NotImplementedException();
	}
}
