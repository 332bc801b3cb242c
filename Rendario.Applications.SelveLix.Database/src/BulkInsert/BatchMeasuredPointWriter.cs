/*
 * Binds the generic batch writer to MeasuredPoint entities through MeasuredPointWriterObject.
 */
using System.Data;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchMeasuredPointWriter : BatchEntityWriterBase<MeasuredPointWriterObject, MeasuredPoint>
    {
        #region Constructors
        
        public BatchMeasuredPointWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction) { }

        #endregion

        #region Static functions

        /// <summary>
        /// Returns the writer as the interface type. BatchAcquisitionWriter calls this method and
        /// then immediately opens a streaming writer on the result, using the transaction it passed
        /// in.
        /// </summary>
        public static IBatchEntityWriter<MeasuredPoint> CreateForStreaming(IXRayDbContext dbContext, IDbTransaction externalTransaction)
        {
            return new BatchMeasuredPointWriter(dbContext, externalTransaction);
        }
        #endregion
    }
}
