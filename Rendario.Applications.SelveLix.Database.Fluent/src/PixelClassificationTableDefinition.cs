/*
 * Rebuilds the PixelClassifications table in a new definition. The new table is WITHOUT ROWID,
 * keyed on Id, with foreign keys to MeasuredPoints and SolidSolutionCompositionalRange. The
 * rebuild runs as four SQL statements in order on the migration's connection and transaction:
 * create PixelClassifications_1, copy all rows across, drop the old table, and rename the new one.
 * Up skips the rebuild entirely when PixelClassifications already has any row, so the conversion
 * only runs on an empty table. Down throws NotImplementedException.
 */
using System;
using System.Data;
using FluentMigrator;
using FluentMigrator.Runner;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(202012241000)]
	public class PixelClassificationTableDefinition : MeltetraMigration
	{
		/// <summary>
		/// Order matters: the rename must come after the drop or the name would still be taken, and
		/// INSERT … SELECT * relies on the old table's columns matching the new column order.
		/// </summary>
		private static readonly string[] pixelClassificationsSql = new string[]
		{
			"CREATE TABLE 'PixelClassifications_1' \r\n('Id' UNIQUEIDENTIFIER NOT NULL,\r\n'AnalysisConfidence' NUMERIC,\r\n'CountRate' NUMERIC NOT NULL,\r\n'CompositionStore' TEXT,\r\n'DominantCompositionalRangeId' UNIQUEIDENTIFIER NOT NULL,\r\n'AreaMicronSq' NUMERIC NOT NULL,\r\n'GlobalPositionX' INTEGER NOT NULL,\r\n'GlobalPositionY' INTEGER NOT NULL,\r\n'GlobalRepresentedRegionBounds_MinX' INTEGER NOT NULL,\r\n'GlobalRepresentedRegionBounds_MaxX' INTEGER NOT NULL,\r\n'GlobalRepresentedRegionBounds_MinY' INTEGER NOT NULL,\r\n'GlobalRepresentedRegionBounds_MaxY' INTEGER NOT NULL,\r\nCONSTRAINT 'PK_PixelClassifications' PRIMARY KEY('Id'),\r\nFOREIGN KEY('Id') REFERENCES 'MeasuredPoints'('Id'),\r\nFOREIGN KEY('DominantCompositionalRangeId') REFERENCES 'SolidSolutionCompositionalRange'('Id'))\r\nWITHOUT ROWID;",
			"INSERT INTO PixelClassifications_1 SELECT * FROM PixelClassifications;",
			"DROP TABLE PixelClassifications;",
			"ALTER TABLE PixelClassifications_1 RENAME TO PixelClassifications;"
		};
		public override void Up()
		{
			base.Execute.WithConnection(delegate(IDbConnection c, IDbTransaction t)
			{
				if (DoesDatabaseContainClassifiedData(c, t))
				{
					return;
				}
				this.ConvertPixelClassificationTableDefinition(c, t);
			}
			);
		}

		private void ConvertPixelClassificationTableDefinition(IDbConnection c, IDbTransaction t)
		{
			using (IDbCommand dbCommand = c.CreateCommand())
			{
				// One command object is reused; each pass replaces its text and runs it, so a
				// failing statement throws and leaves the later statements unrun.
				foreach (string sql in pixelClassificationsSql)
				{
					dbCommand.Transaction = t;
					dbCommand.CommandText = sql;
					dbCommand.ExecuteNonQuery();
				}
			}
		}
		private bool DoesDatabaseContainClassifiedData(IDbConnection c, IDbTransaction t) {
			using (IDbCommand dbCommand = c.CreateCommand()) {
				dbCommand.Transaction = t;
				dbCommand.CommandText = "SELECT COUNT(ID) FROM PixelClassifications";
				// COUNT(ID) counts rows whose ID is not NULL; any count above zero means the table
				// holds data and the rebuild is skipped.
				return (long)dbCommand.ExecuteScalar()>0;
			}
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
