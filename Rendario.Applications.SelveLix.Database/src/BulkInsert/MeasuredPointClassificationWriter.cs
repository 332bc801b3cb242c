/*
 * Maps ModalMinRecord entities onto the ModalMinRecords table through BatchGrainModalMinWriter and
 * GrainModalMinWriterObject. The writer forwards the context and the caller's transaction to the
 * base class. The object lists seven columns read from each record.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchGrainModalMinWriter : BatchEntityWriterBase<GrainModalMinWriterObject, ModalMinRecord>
    {
        public BatchGrainModalMinWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction)
        {
        }
    }

    public class GrainModalMinWriterObject : BatchEntityWriterObject<ModalMinRecord>
    {
        public string TableName => "ModalMinRecords";

        public IEnumerable<BatchedInsertField<ModalMinRecord>> FieldDefinitions => Parameters;

        /// <summary>
        /// BseHistogramId ignores the record and writes the constant Guid.Empty for every row. Each
        /// of the other six columns copies one property, with TileSetId listed before Id.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<ModalMinRecord>> Parameters = new BatchedInsertField<ModalMinRecord>[]
        {
            new BatchedInsertField<ModalMinRecord>("TileSetId", DbType.Guid, (p) => p.TileSetId),
            new BatchedInsertField<ModalMinRecord>("Id", DbType.Guid, (p) => p.Id),
            new BatchedInsertField<ModalMinRecord>("CompositionalRangeId", DbType.Guid, (p) => p.CompositionalRangeId),
            new BatchedInsertField<ModalMinRecord>("PixelArea", DbType.Double, (g) => g.PixelArea),
            new BatchedInsertField<ModalMinRecord>("GreensArea", DbType.Double, (g) => g.GreensArea),
            new BatchedInsertField<ModalMinRecord>("BseHistogramId", DbType.Guid, (g) => Guid.Empty),
            new BatchedInsertField<ModalMinRecord>("GrainId", DbType.Guid, (g) => g.GrainId),
        };
    }


}
