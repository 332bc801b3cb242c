/*
 * Rewrites short colour strings in six table-and-column pairs to the form with the '#FF' prefix.
 * Up queues one connection action per pair. Each action checks sqlite_master and skips tables that
 * do not exist.
 */
using System;
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202205181028L)]
    public class UnifyColorHexValues : Migration
    {
        public override void Up()
        {
            CorrectColors("ColorPaletteCategoryAssociation", "Color");
            CorrectColors("ElementColours", "Colour");
            CorrectColors("ReportingGroup", "Colour");
            CorrectColors("SolidSolutionCompositionalRange", "Colour");
            CorrectColors("TileSetProperties", "PorosityColour");
            CorrectColors("TileSetProperties", "OrganicsColour");
        }

        private bool DoesTableExist(IDbConnection db, IDbTransaction t, string tableName)
        {
            var sql = "select count(*) from sqlite_master where name = @name";

            using var command = db.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;

            var parameter = command.CreateParameter();
            parameter.ParameterName = "@name";
            parameter.Value = tableName;
            command.Parameters.Add(parameter);

            var count = (Int64)command.ExecuteScalar();
            return count >= 1;

        }
        /// <summary>
        /// Table and column names are placed into the SQL with string.Format because SQL parameters
        /// cannot stand for identifiers.
        /// </summary>
        private void CorrectColors(string tableName, string columnName)
        {
            Execute.WithConnection((c, t) =>
            {
                if (DoesTableExist(c, t, tableName))
                {
                    using var command = c.CreateCommand();
                    command.Transaction = t;
                    command.CommandText = string.Format(UpdateColorSql, tableName, columnName);
                    command.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Only values shorter than 9 characters change: the '#' is removed and '#FF' is put in
        /// front, so '#769482' becomes '#FF769482'. Values of 9 or more characters are left alone,
        /// and NULLs are skipped because Length(NULL) is NULL.
        /// </summary>
        private string UpdateColorSql = "UPDATE {0} SET    {1} = '#FF' || REPLACE({1}, '#', '') WHERE    Length({1}) < 9";


        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
