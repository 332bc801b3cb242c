/*
 * Adds a nullable numeric BackgroundPerimeterLengthInMicrons column to the GrainProperty table
 * only when RawSqlMigrations.DoesTableContainColumn reports it missing, so a database that already
 * has the column passes through unchanged. The check and the raw ALTER TABLE share the connection
 * and transaction that Execute.WithConnection hands over. Down throws, so the migration cannot be
 * rolled back.
 */
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202211081200, TransactionBehavior.None)]
    public class AddBackgroundAssociationAgain : Migration
    {
        private const string TableName = "GrainProperty";
        private const string BackgroundPerimeterLengthColumnName = "BackgroundPerimeterLengthInMicrons";

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                if (RawSqlMigrations.DoesTableContainColumn(c, t, TableName, BackgroundPerimeterLengthColumnName))
                {
                    return;
                }

                AddNewColumn(c, t, TableName, BackgroundPerimeterLengthColumnName);
            });
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }

        private static void AddNewColumn(IDbConnection c, IDbTransaction t, string tableName, string columnName)
        {
            // The table name is single-quoted and the column name double-quoted in the statement,
            // and rows already present read null in the new column.
            var tableAssociationAlterCommand = $@"alter table '{tableName}' add column ""{columnName}"" numeric default null";
            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = tableAssociationAlterCommand;
                dc.ExecuteNonQuery();
            }
        }
        
    }
}
