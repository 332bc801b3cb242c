/*
 * Removes ON DELETE CASCADE and ON UPDATE CASCADE clauses from the stored CREATE statements of a
 * chosen set of SQLite tables by rewriting sqlite_master directly. The calls run in order:
 * RequestSqlCreateStatementsForTablesWithCascadingDeletes reads the current statements,
 * RemoveCascadingStringsFromCreateStatements edits that dictionary in place, and
 * OverwriteTableCreateStatements writes the edited text back inside the caller's transaction. The
 * table-name set given to the constructor is the only filter between what the database holds and
 * what gets rewritten.
 */
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.SqliteBehaviour
    {
    public class SQLiteTableSchemaUpdate
        {
        private readonly ISet<string> _tableNames;

        public SQLiteTableSchemaUpdate(ISet<string> tableNames = null)
            {
            // With no set given the filter is empty, so the request method returns an empty
            // dictionary and nothing downstream changes.
            _tableNames = tableNames ?? new HashSet<string>();
            }

        // cascading triggers are problematic for editable tables so we'd like to remove it
        // source https://www.sqlite.org/lang_altertable.html#otheralter
        // 13.
        public Dictionary<string, string> RequestSqlCreateStatementsForTablesWithCascadingDeletes(IDbConnection dbConnection)
            {
            var sqlTableCreateStatements = new Dictionary<string, string>();

            using (var command = dbConnection.CreateCommand())
                {
                // SQLite's LIKE ignores ASCII case by default, so any spelling of cascade matches,
                // and rows whose sql is null never match.
                command.CommandText = @"SELECT name,sql from sqlite_master where sql like '%CASCADE%'";
                using (var reader = command.ExecuteReader())
                    {
                    while (reader.Read())
                        {
                        string name = reader.GetString(0);
                        string createStatement = reader.GetString(1);
                        // Names are matched with whatever comparer the supplied set was built
                        // with, and the default HashSet is case-sensitive.
                        if (_tableNames.Contains(name))
                            {
                            sqlTableCreateStatements[name] = createStatement;
                            }
                        }
                    }

                return sqlTableCreateStatements;
                }
            }

        public bool RemoveCascadingStringsFromCreateStatements(Dictionary<string, string> sqlTableCreateStatements)
            {
            bool modifiedAny = false;
            var modifiedCreateStatements = new Dictionary<string, string>();

            foreach (KeyValuePair<string, string> tableCreateStatementPair in sqlTableCreateStatements)
                {
                string table = tableCreateStatementPair.Key;
                string createStatement = tableCreateStatementPair.Value;

                // Contains and Replace are ordinal and case-sensitive, so only the exact
                // upper-case phrase with single spaces is removed, and the loop repeats only if a
                // removal joins the surrounding text into a new occurrence.
                while (createStatement.Contains("ON DELETE CASCADE"))
                    {
                    modifiedAny = true;
                    createStatement = createStatement.Replace("ON DELETE CASCADE", string.Empty);
                    }
                while (createStatement.Contains("ON UPDATE CASCADE"))
                    {
                    modifiedAny = true;
                    createStatement = createStatement.Replace("ON UPDATE CASCADE", string.Empty);
                    }

                // modifiedAny is not reset per table, so once one statement changes, that table
                // and every table enumerated after it are copied into the result, changed or not.
                if (modifiedAny)
                    {
                    modifiedCreateStatements[table] = createStatement;
                    }
                }

            // The caller's dictionary is replaced in place only when something changed, otherwise
            // it keeps all its original entries and false is returned.
            if (modifiedAny)
                {
                sqlTableCreateStatements.Clear();
                foreach (KeyValuePair<string, string> tableCreateStatementPair in modifiedCreateStatements)
                    {
                    sqlTableCreateStatements[tableCreateStatementPair.Key] = tableCreateStatementPair.Value;
                    }
                }

            return modifiedAny;
            }

        public void OverwriteTableCreateStatements(IDbConnection dbConnection, 
                                                   IDbTransaction transaction,
                                                   IEnumerable<KeyValuePair<string, string>> updatedSqlCreateStatements)
            {
            using (var command = dbConnection.CreateCommand())
                {
                command.Transaction = transaction;
                // writable_schema lets the UPDATE statements below edit sqlite_master directly,
                // and it is switched off again at the end.
                command.CommandText = "PRAGMA writable_schema = on;";
                command.ExecuteNonQuery();

                foreach (var tableCreateStatementPair in updatedSqlCreateStatements)
                    {
                    // The statement goes in as a parameter, so its quotes are written as they are.
                    string clearStatement = tableCreateStatementPair.Value;
                    string tableName = tableCreateStatementPair.Key;
                    string overwriteCreateTableCommand = @"UPDATE sqlite_master set sql = @sql where name = @name;";

                    command.CommandText = overwriteCreateTableCommand;
                    // Parameters are cleared on each pass because the same command object is
                    // reused for every table.
                    command.Parameters.Clear();
                    AddParameter(command, "@sql", clearStatement);
                    AddParameter(command, "@name", tableName);
                    command.ExecuteNonQuery();
                    }

                command.Parameters.Clear();

                // Changing schema_version makes connections reload the schema, so the rewritten
                // CREATE text takes effect.
                command.CommandText = @"PRAGMA schema_version = 2;";
                command.ExecuteNonQuery();

                command.CommandText = "PRAGMA writable_schema = off;";
                command.ExecuteNonQuery();
                }
            }

        private static void AddParameter(IDbCommand command, string name, object value)
            {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            }
        }
    }
