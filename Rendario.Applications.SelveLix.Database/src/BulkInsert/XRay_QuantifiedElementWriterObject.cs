/*
 * Maps QuantifiedElement entities onto the ElementalClassificationRecords table, whose name
 * differs from the entity's. BatchQuantifiedElementWriter forwards its context and transaction to
 * the base class and offers CreateForStreaming. QuantifiedElementWriterObject lists three columns:
 * Id, Element and Concentration.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchQuantifiedElementWriter : BatchEntityWriterBase<QuantifiedElementWriterObject, Rendario.Applications.SelveLix.BasicTypes.Models.QuantifiedElement>
    {
        public BatchQuantifiedElementWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction)
        {
        }

        /// <summary>
        /// Returns a new writer on each call, typed as the concrete class. The lookup writer's
        /// factory, by contrast, returns the interface.
        /// </summary>
        public static BatchQuantifiedElementWriter CreateForStreaming(IXRayDbContext dbContext, IDbTransaction externalTransaction)
        {
            return new BatchQuantifiedElementWriter(dbContext, externalTransaction);
        }
    }

    public class QuantifiedElementWriterObject : BatchEntityWriterObject<QuantifiedElement>
    {
        public string TableName => "ElementalClassificationRecords";

        public IEnumerable<BatchedInsertField<QuantifiedElement>> FieldDefinitions => QuantifiedElementParameters;

        /// <summary>
        /// Element is written as Int32 and Concentration as a double.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<QuantifiedElement>> QuantifiedElementParameters = new BatchedInsertField<QuantifiedElement>[]
        {
            new BatchedInsertField<QuantifiedElement>("Id", DbType.Guid, (qe) => qe.Id),
            new BatchedInsertField<QuantifiedElement>("Element", DbType.Int32, (qe) => qe.Element),
            new BatchedInsertField<QuantifiedElement>("Concentration", DbType.Double, (qe) => qe.Concentration),
        };

    }
}
