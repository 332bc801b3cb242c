/*
 * Streams measured points and quantified elements into one database under a single transaction
 * that is opened in the constructor and committed in Dispose. The constructor requires a
 * write-mode context, begins the transaction, and then builds two streaming writers that share it.
 * EnqueueData passes each batch to both writers. Dispose flushes both writers and then commits. If
 * Rollback is called first, the transaction is discarded and set to null, so a later Dispose skips
 * both the flush and the commit.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public sealed class BatchAcquisitionWriter : IBatchAcquisitionWriter
    {
        #region Private data members
        private IXRayDbContext _context;
        private bool _disposed = false;

        private readonly IStreamingDatabaseBulkWriter<MeasuredPoint> _streamingMeasuredPoint;
        private readonly IStreamingDatabaseBulkWriter<QuantifiedElement> _streamingElementPoint;
        /// <summary>
        /// Transaction shared by both streaming writers; it is null after Rollback or Dispose,
        /// which is how Dispose tells whether there is anything to commit.
        /// </summary>
        private System.Data.IDbTransaction _transaction;
        #endregion

        #region Constructors

        public BatchAcquisitionWriter(IXRayDbContext context)
        {
            if (context.ConnectionMode != DbConnectMode.Write)
            {
                throw new ArgumentException("The database context must be open for writing", "context");
            }

            this._context = context;
            // The transaction has to exist before the next two lines run, because each factory
            // lambda is invoked at once and reads _transaction at that moment.
            this._transaction = _context.OpenConnectionAndBeginTransaction();

            _streamingMeasuredPoint = CreateBatchWriter<MeasuredPoint>(() => BatchMeasuredPointWriter.CreateForStreaming(_context, _transaction));
            _streamingElementPoint = CreateBatchWriter<QuantifiedElement>(() => BatchQuantifiedElementWriter.CreateForStreaming(_context, _transaction));
        }
        
        #endregion

        #region Publically accessible functions
        
        public void EnqueueData(IEnumerable<MeasuredPoint> measuredPoints,
            IEnumerable<QuantifiedElement> quantifiedElements)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(BatchAcquisitionWriter), "This object has been disposed so you can't add more data to the database");
            }

            // A null argument makes AddRange throw; if quantifiedElements is the null one, the
            // measured points have already been added.
            _streamingMeasuredPoint.AddRange(measuredPoints);
            _streamingElementPoint.AddRange(quantifiedElements);
        }

        public void Rollback()
        {
            try
            {
                _transaction?.Rollback();
                _transaction?.Dispose();
            }
            catch (System.Exception e)
            {
                throw new Exception("BatchAcquisitionWriter: Could not rollback transaction. See InnerException for more details", e);
            }
            finally
            {
                // Clearing the field makes a later Dispose skip the flush and the commit, and
                // makes a second Rollback do nothing.
                _transaction = null;
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            try
            {
                // The nested finally flushes the element writer even when the measured-point flush
                // throws; either failure reaches the catch below and the commit is skipped.
                if (_transaction != null)
                {
                    // can't defer in class using statement...
                    try
                    {
                        _streamingMeasuredPoint.Dispose();
                    }
                    finally
                    {
                        _streamingElementPoint.Dispose();
                    }
                }
                _transaction?.Commit();
            }
            catch (System.Exception e)
            {
                throw new Exception("BatchAcquisitionWriter: Could not commit transaction. See InnerException for more details", e);
            }
            finally
            {
                // The transaction is disposed whether or not the commit succeeded; because
                // _disposed was set earlier, a repeat call returns at once even after a failure.
                _transaction?.Dispose();
            }
            _transaction = null;
            
            _disposed = true;
        }

        /// <summary>
        /// The factory runs immediately, so the entity writer is bound to whatever context and
        /// transaction the caller's lambda captures at construction time.
        /// </summary>
        private static IStreamingDatabaseBulkWriter<T> CreateBatchWriter<T>(Func<IBatchEntityWriter<T>> batchWriterFactory)
        {
            var batchWriter = batchWriterFactory();
            return batchWriter.StreamEntitiesToDatabase();
        }
        #endregion
    }
}
