/*
 * Raw-SQL helpers for SQLite migrations: a column-existence check, a query that finds a mineral Id
 * by the name of a linked category, and an ALTER TABLE RENAME COLUMN builder. The reader-based
 * helpers run their command in the transaction they are given.
 */
using System;
using System.Data;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    public static class RawSqlMigrations
    {
        public static bool DoesTableContainColumn(IDbConnection c, IDbTransaction t, string tableName, string columnName)
        {
            string sql = "PRAGMA table_info(" + tableName + ");";
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = sql;
                using (IDataReader cmdReader = cmd.ExecuteReader())
                {
                    while (cmdReader.Read())
                    {
                        if (cmdReader["name"].ToString().Equals(columnName, StringComparison.OrdinalIgnoreCase))
                            return true;
                    }
                }
            }

            return false;
        }

        public static string GetSqlStringForObtainingMineralIdForMineral(string mineralName)
        {
            // Single quotes are doubled, turning x'y into x''y. A null name leaves this null,
            // which interpolates as an empty string and so matches category names equal to ''.
            var escapedMineralName = mineralName?.Replace("'", "''");
            return
                $@"
                select m.id 
                from mineral m
                join mineralcategories mc on m.id = mc.[Mineral_Id]
                join category c on c.id = mc.[Category_Id]
                where c.name = '{escapedMineralName}'";
        }

        public static Guid GetMineralGuid(IDbConnection c, IDbTransaction t, string mineralName)
        {
            string sql = GetSqlStringForObtainingMineralIdForMineral(mineralName);
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = sql;

                using (IDataReader cmdReader = cmd.ExecuteReader())
                {
                    // Only the first row counts; when nothing matches, the method returns
                    // Guid.Empty.
                    if (cmdReader.Read())
                    {
                        return cmdReader.GetGuid(0);
                    }
                }
            }

            return Guid.Empty;
        }

        public static string RenameColumnOnTable(string tableName, string oldColumnName, string newTableName)
        {
            // Only builds the statement; the third argument is used as the new column name.
            return $"ALTER TABLE {tableName} RENAME COLUMN {oldColumnName} TO {newTableName}";
        }
    }
}
