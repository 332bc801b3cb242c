/*
 * Describes one column of a batched insert: the database column name, its DbType, and a delegate
 * that reads that column's value from an entity of type T.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.BasicTypes.Models.Particles;
using Welteren.Report.Types;
using System;
using System.Collections.Concurrent;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchedInsertField<T>
    {
        public BatchedInsertField(string databaseColumnName, DbType type, Func<T, object> fieldExtractor)
        {
            this.ColumnName = databaseColumnName;
            this.Type = type;
            this.GetField = fieldExtractor;
        }
        public string ColumnName { get; }
        public DbType Type { get; }
        /// <summary>
        /// The extractor returns object, so value-type properties such as Guid, int or double are
        /// boxed on every call.
        /// </summary>
        public Func<T, object> GetField { get; }
    }

}
