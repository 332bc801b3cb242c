/*
 * Provides migration helpers: a factory that turns items into deterministic GUIDs while avoiding
 * repeats, and static raw-SQL helpers for column checks, mineral lookups and column renames. The
 * SQL helpers run their commands on the caller's connection inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    public class PredictableNonCollidingGuidFactory<T>
    {
        readonly Func<T, string,string> _nameGenerator;
        readonly Func<string,Guid> _guidFromStringGenerator;
        /// <summary>
        /// Records every GUID this instance has handed out, with the name string it came from;
        /// uniqueness holds only within one factory instance.
        /// </summary>
        readonly Dictionary<Guid, string> _generatedGuids = new Dictionary<Guid, string>();

        public PredictableNonCollidingGuidFactory(Func<T, string, string> nameGenerator, Func<string, Guid> guidFromStringGenerator)
        {
            _nameGenerator = nameGenerator;
            _guidFromStringGenerator = guidFromStringGenerator;
        }

        /// <summary>
        /// Retries with a growing suffix until the GUID is unseen. The suffixes go null, "(new)",
        /// "(new 2)", "(new 3)", because newCount is already 2 when the second suffix is built. The
        /// loop ends only once an unseen GUID comes up.
        /// </summary>
        public Guid GenerateGuidWithoutCollission(T t)
        {
            var guid = Guid.Empty;
            string suffix = null;
            int newCount = 1;
            bool finished = false;
            while (!finished)
            {
                var idString = _nameGenerator(t, suffix);
                guid = _guidFromStringGenerator(idString);

                if (_generatedGuids.ContainsKey(guid))
                {
                    if (suffix == null)
                    {
                        suffix = "(new)";
                    }
                    else
                    {
                        suffix = $"(new {newCount})";
                    }
                }else
                {
                    _generatedGuids[guid] = idString;
                    finished = true;
                }
                newCount++;
            }

            return guid;
        }
    }

    public static class RawSqlMigrations
    {

        public static bool DoesTableContainColumn(IDbConnection c, IDbTransaction t, string tableName, string columnName)
        {
            var raw = "PRAGMA table_info(" + tableName + ");";
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = raw;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        if (r["name"].ToString().Equals(columnName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static string GetSqlStringForObtainingMineralIdForMineral(string mineralName)
        {
            // Doubling single quotes keeps the name inside the SQL string literal; for example a'b
            // becomes a''b.
            var escapedMineralName = mineralName?.Replace("'", "''");
            return $@"
                select m.id 
                from mineral m
                join mineralcategories mc on m.id = mc.[Mineral_Id]
                join category c on c.id = mc.[Category_Id]
                where c.name = '{escapedMineralName}'";
        }

        /// <summary>
        /// Matches the argument against category names and returns the first matching row's id, or
        /// Guid.Empty when no row matches.
        /// </summary>
        public static Guid GetMineralGuid(IDbConnection c, IDbTransaction t, string mineralName)
        {
            var raw = GetSqlStringForObtainingMineralIdForMineral(mineralName);
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = raw;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        return r.GetGuid(0);
                    }
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Inserts the names into the statement unquoted; the third argument is the new column
        /// name.
        /// </summary>
        public static string RenameColumnOnTable(string tableName, string oldColumnName, string newTableName)
        {
            return $"ALTER TABLE {tableName} RENAME COLUMN {oldColumnName} TO {newTableName}";
        }
    }
}
