/*
 * Pairs a batch writer for GrainProperties with the object that maps those entities onto the
 * GrainProperty table. BatchGrainPropertyWriter hands the database context and the caller's
 * transaction to the base class. GrainPropertyWriterObject supplies the table name and an ordered
 * list of eighteen column definitions, each reading one value from the entity.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchGrainPropertyWriter : BatchEntityWriterBase<GrainPropertyWriterObject, GrainProperties>
    {
        /// <summary>
        /// Adds no behaviour of its own; everything past construction comes from the base class.
        /// </summary>
        public BatchGrainPropertyWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction)
        {
        }
    }

    public class GrainPropertyWriterObject : BatchEntityWriterObject<GrainProperties>
    {
        public string TableName => "GrainProperty";

        /// <summary>
        /// Hands back the static Parameters array, shared by all instances rather than built per
        /// writer.
        /// </summary>
        public IEnumerable<BatchedInsertField<GrainProperties>> FieldDefinitions => Parameters;

        /// <summary>
        /// Column names do not all match property names: PerimeterLength reads
        /// PerimeterLengthMicrons, and Perimeter takes a string returned by a method on the entity
        /// rather than a stored property. A property rename therefore means editing the lambda, not
        /// the column string. Most columns are doubles; IsLongAcquisition is Boolean, and Perimeter
        /// and RenderPath are strings.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<GrainProperties>> Parameters = new BatchedInsertField<GrainProperties>[]
        {
            new BatchedInsertField<GrainProperties>("Id", DbType.Guid, (g) => g.Id),
            new BatchedInsertField<GrainProperties>("PixelArea", DbType.Double, (g) => g.PixelArea),
            new BatchedInsertField<GrainProperties>("GreensArea", DbType.Double, (g) => g.GreensArea),
            new BatchedInsertField<GrainProperties>("PerimeterLength", DbType.Double, (g) => g.PerimeterLengthMicrons),
            new BatchedInsertField<GrainProperties>("Perimeter", DbType.String, (g) => g.GetRawPerimeterDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()),
            new BatchedInsertField<GrainProperties>("ESD", DbType.Double, (g) => g.ESD),
            new BatchedInsertField<GrainProperties>("Weight", DbType.Double, (g) => g.Weight),
            new BatchedInsertField<GrainProperties>("IsLongAcquisition", DbType.Boolean, (g) => g.IsLongAcquisition),
            new BatchedInsertField<GrainProperties>("StageCentroidX", DbType.Double, (g) => g.StageCentroidX),
            new BatchedInsertField<GrainProperties>("StageCentroidY", DbType.Double, (g) => g.StageCentroidY),
            new BatchedInsertField<GrainProperties>("RenderPath", DbType.String, (g) => g.RenderPath),
            new BatchedInsertField<GrainProperties>("EquivalentCircleDiameterMicrons", DbType.Double, (g) => g.EquivalentCircleDiameterMicrons),
            new BatchedInsertField<GrainProperties>("EquivalentEllipseSizeMicrons", DbType.Double, (g) => g.EquivalentEllipseSizeMicrons),
            new BatchedInsertField<GrainProperties>("LongAxisMicrons", DbType.Double, (g) => g.LongAxisMicrons),
            new BatchedInsertField<GrainProperties>("MaximumInscribedCircleDiameterMicrons", DbType.Double, (g) => g.MaximumInscribedCircleDiameterMicrons),
            new BatchedInsertField<GrainProperties>("MaximumInscribedCircleStageX", DbType.Double, (g) => g.MaximumInscribedCircleStageX),
            new BatchedInsertField<GrainProperties>("MaximumInscribedCircleStageY", DbType.Double, (g) => g.MaximumInscribedCircleStageY),
            new BatchedInsertField<GrainProperties>("BackgroundPerimeterLengthInMicrons", DbType.Double, (g) => g.BackgroundPerimeterLengthInMicrons),
        };
    }

}
