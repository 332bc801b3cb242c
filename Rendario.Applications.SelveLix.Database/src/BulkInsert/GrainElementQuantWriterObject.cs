/*
 * Maps GrainElementQuant entities onto the GrainElementQuant table with three columns: Id as a
 * Guid, Element as an Int32 and WeightPercent as a double.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.BasicTypes.Models.Particles;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class GrainElementQuantWriterObject : BatchEntityWriterObject<GrainElementQuant>
    {
        public string TableName => "GrainElementQuant";

        /// <summary>
        /// Returns the shared static array, so every instance exposes the same field definitions.
        /// </summary>
        public IEnumerable<BatchedInsertField<GrainElementQuant>> FieldDefinitions => Parameters;

        public static readonly IEnumerable<BatchedInsertField<GrainElementQuant>> Parameters = new BatchedInsertField<GrainElementQuant>[]
        {
            new BatchedInsertField<GrainElementQuant>("Id", DbType.Guid, (g) => g.Id),
            new BatchedInsertField<GrainElementQuant>("Element", DbType.Int32, (g) => g.Element),
            new BatchedInsertField<GrainElementQuant>("WeightPercent", DbType.Double, (g) => g.WeightPercent),
        };
    }
}
