/*
 * Generic bulk writer that turns entities of type U into rows of one table, using a field mapper T
 * for the table name and the ordered column accessors, and inserts them with SQLiteBulkInsert on a
 * transaction supplied by the caller. There are two modes. WriteToDb inserts a whole sequence and
 * flushes. StreamEntitiesToDatabase hands out one nested writer that takes rows over several
 * AddRange calls and flushes when disposed. Only one streaming writer may be live at a time, and
 * WriteToDb refuses to run while one is. Disposing the streaming writer clears the parent's
 * reference so the parent can be used again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    /// <summary>
    /// The new() constraint lets the base class build its own mapper instance in the constructor.
    /// </summary>
    public class BatchEntityWriterBase<T, U> : IBatchEntityWriter<U> where T: BatchEntityWriterObject<U>, new()
    {
        #region Nested Classes
        public sealed class StreamingDatabaseBulkWriter : IStreamingDatabaseBulkWriter<U>
        {
            #region Private data
            private BatchEntityWriterBase<T, U> _batchWriter;
            private SQLiteBulkInsert _bulkInsert;
            #endregion

            #region Constructors
            /// <summary>
            /// The connection is opened before the bulk insert is built on it.
            /// </summary>
            internal StreamingDatabaseBulkWriter(BatchEntityWriterBase<T, U> batchWriter)
            {
                batchWriter.OpenContextIfClosed();

                _batchWriter = batchWriter;
                _bulkInsert = _batchWriter.CreateBulkInsert();
            }
            #endregion

            #region Public Functions
            public void AddRange(IEnumerable<U> entitiesToAdd)
            {
                // _batchWriter is null only after Dispose, so it serves as the disposed flag.
                if (_batchWriter == null)
                {
                    throw new ObjectDisposedException("This object has already been disposed - you cannot add more entities");
                }

                if (entitiesToAdd == null)
                {
                    throw new ArgumentNullException(nameof(entitiesToAdd), "Cannot stream a null enumerable to the database");
                }

                foreach (var entity in entitiesToAdd)
                {
                    _batchWriter.AddObjectToInsert(_bulkInsert, entity);
                }
            }

            public void Dispose()
            {
                // Flush writes any buffered rows. Resetting the parent's _streamingWriter then
                // lets the parent hand out a new streaming writer or accept WriteToDb again.
                _bulkInsert.Flush();
                _batchWriter._streamingWriter = null;

                _bulkInsert = null;
                _batchWriter = null;
            }
            #endregion
        }
        #endregion

        #region Private data members

        private readonly IXRayDbContext _dbContext;
        /// <summary>
        /// Non-null while a streaming writer is live; it blocks both WriteToDb and a second
        /// StreamEntitiesToDatabase.
        /// </summary>
        private StreamingDatabaseBulkWriter _streamingWriter;
        protected readonly T _fieldMapper;
        /// <summary>
        /// The caller owns this transaction: the class passes it to every bulk insert but never
        /// commits or disposes it.
        /// </summary>
        private readonly IDbTransaction _externalTransaction;

        #endregion
     
        #region Constructors

        protected BatchEntityWriterBase(IXRayDbContext dbContext, IDbTransaction externalTransaction)
        {
            if (dbContext.ConnectionMode != DbConnectMode.Write)
            {
                throw new ArgumentException("The database context must be open in write mode to use this function", nameof(dbContext));
            }

            _dbContext = dbContext;

            if (externalTransaction == null)
                throw new ArgumentNullException(nameof(externalTransaction), "Transaction cannot be null");
            
            _externalTransaction = externalTransaction;

            _fieldMapper = new T();
        }
        
        #endregion

        #region Private functions

        private void OpenContextIfClosed()
        {
            // Only the Closed state triggers Open; a connection in any other state is left as it
            // is.
            if (_dbContext.DbConnection.State == ConnectionState.Closed)
            {
                _dbContext.DbConnection.Open();
            }
        }

        #endregion

        #region Internal / Protected functions

        internal SQLiteBulkInsert CreateBulkInsert()
        {
            var bulkInsert = new SQLiteBulkInsert(_dbContext.DbConnection, _fieldMapper.TableName, _externalTransaction, true);

            // Parameters are added in FieldDefinitions order, and AddObjectToInsert supplies
            // values in that same order, so the two stay aligned.
            foreach (var column in _fieldMapper.FieldDefinitions)
            {
                bulkInsert.AddParameter(column.ColumnName, column.Type);
            }

            return bulkInsert;
        }

        internal void AddObjectToInsert(SQLiteBulkInsert bulkInsert, U entityToWrite)
        {
            // One value is read per column through its accessor. For a measured point, the first
            // value is its Id, matching the first parameter added in CreateBulkInsert.
            bulkInsert.Insert(_fieldMapper.FieldDefinitions.Select(column => column.GetField(entityToWrite)).ToArray());
        }
        #endregion

        #region Public functions

        public void WriteToDb(IEnumerable<U> entitiesToInsert)
        {
            // A null sequence is rejected with InvalidOperationException, not
            // ArgumentNullException.
            if (entitiesToInsert == null)
            {
                throw new InvalidOperationException("You cannot call this function with the constructor you've used to create the object");
            }

            if (_streamingWriter != null)
            {
                throw new InvalidOperationException("You cannot add entities here while having previously created a streaming entity object");
            }

            OpenContextIfClosed();

            var bulkInsert = CreateBulkInsert();
            foreach (var entity in entitiesToInsert)
            {
                AddObjectToInsert(bulkInsert, entity);
            }

            // With an empty sequence, a bulk insert is still created and flushed, but no rows are
            // added.
            bulkInsert.Flush();
        }

        public IStreamingDatabaseBulkWriter<U> StreamEntitiesToDatabase()
        {
            if (_streamingWriter != null)
            {
                throw new InvalidOperationException("You cannot create a second streaming bulk data writer while another one is live");
            }

            // The writer is kept so that a second call throws until this one is disposed.
            _streamingWriter = new StreamingDatabaseBulkWriter(this);

            return _streamingWriter;
        }

        #endregion
    }
}
