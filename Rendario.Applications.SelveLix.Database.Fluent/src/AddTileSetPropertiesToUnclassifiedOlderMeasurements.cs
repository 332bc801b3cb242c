/*
 * Gives each TileSets row that has no TileSetProperties row with the same Id a properties row
 * filled with default porosity and organics settings. Up runs inside the connection and
 * transaction supplied by Execute.WithConnection. FindTileSetsThatAreMissingTileSetProperties
 * reads both Id lists and returns the difference. AddMissingTileSetPropertyRows then inserts one
 * row per returned Id. Down throws NotImplementedException, so the migration can't be reverted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using FluentMigrator;
using Welteren.BasicTypes.Extensions;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201607261652)]
    public class AddTileSetPropertiesToUnclassifiedOlderMeasurements : MeltetraMigration
    {
        /// <summary>
        /// Both colours are turned into strings by ColorExtensions.ToHexString and written,
        /// single-quoted, straight into the INSERT text. Range 1 feeds the porosity columns and
        /// range 2 the organics columns.
        /// </summary>
        private readonly string DefaultRange1Colour = ColorExtensions.ToHexString(Color.White);
        private readonly string DefaultRange2Colour = ColorExtensions.ToHexString(Color.Yellow);

        /// <summary>
        /// These thresholds go into PorosityThreshold and OrganicsThreshold as literal integers in
        /// the SQL text.
        /// </summary>
        private const int DefaultRange1Threshold = 15;
        private const int DefaultRange2Threshold = 25;

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                var rowsToUpdate = FindTileSetsThatAreMissingTileSetProperties(c, t);
                // An empty list skips the insert step, so a database where every tile set already
                // has properties is left unchanged.
                if (rowsToUpdate.Any())
                {
                    AddMissingTileSetPropertyRows(c, t, rowsToUpdate);
                }
            });
        }

        private List<Guid> FindTileSetsThatAreMissingTileSetProperties(IDbConnection c, IDbTransaction t)
        {
            var tileSetIds = new List<Guid>();

            var select = "SELECT Id from TileSets";
            using (var command = c.CreateCommand())
            {
                // Each command is attached to the migration's transaction t, so the reads and
                // later inserts belong to the same unit of work.
                command.Transaction = t;
                command.CommandText = select;

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var tileSetId = reader.GetGuid(0);
                        tileSetIds.Add(tileSetId);
                    }
                }
            }

            var tileSetPropIds = new List<Guid>();
            select = "SELECT Id from TileSetProperties";
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = select;

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var tileSetPropId = reader.GetGuid(0);
                        tileSetPropIds.Add(tileSetPropId);
                    }
                }
            }

            // Properties rows are matched to tile sets only by equal Id. Example: TileSets {A, B,
            // C} and TileSetProperties {B} give [A, C]. Except also drops duplicate Ids.
            var tileSetsWhereMissingTilePropExist = tileSetIds.Except(tileSetPropIds).ToList();
            return tileSetsWhereMissingTilePropExist;
        }

        private void AddMissingTileSetPropertyRows(IDbConnection c, IDbTransaction t, List<Guid> rowsToUpdate)
        {
            foreach (var row in rowsToUpdate)
            {
                // Only the Id is a bound parameter. Thresholds, quoted colours, proportion 0.0 and
                // density 1.0 are formatted into the command text, with the same values for every
                // row.
                var insert = "INSERT INTO " +
                             "TileSetProperties (Id, PorosityThreshold, PorosityColour, PorosityProportion, PorosityDensity, " +
                             "OrganicsThreshold, OrganicsColour, OrganicsProportion, OrganicsDensity) " +
                             $"VALUES ( @Id, {DefaultRange1Threshold}, '{DefaultRange1Colour}', {0.0}, {1.0}, {DefaultRange2Threshold}, '{DefaultRange2Colour}', {0.0}, {1.0})";

                using (var command = c.CreateCommand())
                {
                    command.Transaction = t;
                    command.CommandText = insert;
                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Id", DbType.Guid) { Value = row });
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
