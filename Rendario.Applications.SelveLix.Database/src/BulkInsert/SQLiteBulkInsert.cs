/*
 * Writes rows into one SQLite table. AddParameter fixes the columns in order, Insert queues each
 * row's values, and Flush binds those values to one prepared command that is built on first use.
 * All parameters must be added before the first write, because the column list is fixed when the
 * command is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    /// <summary>
    /// Inserts rows into one table through a single prepared, parameterised INSERT on the caller's
    /// transaction. With bulk insert allowed, rows are held until Flush (or CommitMax rows);
    /// otherwise each row is written as it is added. Committing is left to the transaction's owner.
    /// </summary>
    public class SQLiteBulkInsert
    {
        private readonly IDbConnection _connection;
        private readonly string _tableName;
        private readonly IDbTransaction _transaction;
        private readonly bool _allowBulkInsert;
        private readonly List<SQLiteParameter> _parameters = new List<SQLiteParameter>();
        private readonly List<object[]> _pendingRows = new List<object[]>();
        /// <summary>
        /// This stays null until the first Flush that has rows. Once it is set, AddParameter
        /// throws.
        /// </summary>
        private SQLiteCommand _command;

        public SQLiteBulkInsert(IDbConnection connection, string tableName, IDbTransaction transaction, bool allowBulkInsert)
        {
            _connection = connection;
            _tableName = tableName;
            _transaction = transaction;
            _allowBulkInsert = allowBulkInsert;
        }

        /// <summary>Rows held before they are written without waiting for Flush.</summary>
        public int CommitMax { get; set; } = 10000;

        public void AddParameter(string name, DbType dbType)
        {
            if (_command != null)
                throw new InvalidOperationException("Parameters cannot be added once rows have been written");

            // For example, a third parameter for column Density becomes @p2, and [Density] is
            // added to the column list.
            _parameters.Add(new SQLiteParameter("@p" + _parameters.Count, dbType) { SourceColumn = name });
        }

        public void Insert(object[] paramValues)
        {
            if (paramValues.Length != _parameters.Count)
                throw new ArgumentException("The number of values must match the number of parameters", nameof(paramValues));

            // The array is held, not copied, so changing it before the flush changes the row that
            // is written.
            _pendingRows.Add(paramValues);

            if (!_allowBulkInsert || _pendingRows.Count >= CommitMax)
                Flush();
        }

        public void Flush()
        {
            if (_pendingRows.Count == 0)
                return;

            if (_command == null)
                _command = CreateCommand();

            foreach (var row in _pendingRows)
            {
                for (int i = 0; i < row.Length; i++)
                    _command.Parameters[i].Value = row[i] ?? DBNull.Value;

                _command.ExecuteNonQuery();
            }

            _pendingRows.Clear();
        }

        private SQLiteCommand CreateCommand()
        {
            var columns = string.Join(", ", _parameters.Select(p => "[" + p.SourceColumn + "]"));
            var values = string.Join(", ", _parameters.Select(p => p.ParameterName));

            var command = (SQLiteCommand)_connection.CreateCommand();
            command.CommandText = $"INSERT INTO [{_tableName}] ({columns}) VALUES ({values})";
            // These casts require an SQLite connection and transaction; with any other provider
            // they throw InvalidCastException.
            command.Transaction = (SQLiteTransaction)_transaction;
            command.Parameters.AddRange(_parameters.ToArray());
            // Preparing the statement once lets every row reuse it, with only the parameter values
            // changing.
            command.Prepare();
            return command;
        }
    }
}
