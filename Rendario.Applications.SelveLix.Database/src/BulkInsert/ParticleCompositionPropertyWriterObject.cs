/*
 * Maps ParticleCompositionProperty entities onto the ParticleCompositionProperty table for batched
 * inserts. BatchParticleCompositionPropertyWriter passes its context and transaction straight to
 * the base class. ParticleCompositionPropertyWriterObject provides the table name and seven
 * columns: an Id Guid followed by six double-valued measurements.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchParticleCompositionPropertyWriter : BatchEntityWriterBase<ParticleCompositionPropertyWriterObject, ParticleCompositionProperty>
    {
        public BatchParticleCompositionPropertyWriter(IXRayDbContext dbContext, IDbTransaction transaction) : base(dbContext, transaction)
        {
        }
    }

    public class ParticleCompositionPropertyWriterObject : BatchEntityWriterObject<ParticleCompositionProperty>
    {
        public string TableName => "ParticleCompositionProperty";

        /// <summary>
        /// Exposes the static array, shared by all instances.
        /// </summary>
        public IEnumerable<BatchedInsertField<ParticleCompositionProperty>> FieldDefinitions => Parameters;

        /// <summary>
        /// Each column name matches the property it reads, from PixelArea through
        /// EquivalentEllipseLength. Adding a measurement means adding one entry with its column
        /// name, DbType.Double and a lambda reading the new property.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<ParticleCompositionProperty>> Parameters = new BatchedInsertField<ParticleCompositionProperty>[]
        {
            new BatchedInsertField<ParticleCompositionProperty>( "Id", DbType.Guid, ( p ) => p.Id ),
            new BatchedInsertField<ParticleCompositionProperty>( "PixelArea", DbType.Double, ( p ) =>  p.PixelArea ),
            new BatchedInsertField<ParticleCompositionProperty>( "Density", DbType.Double, ( p ) => p.Density ),
            new BatchedInsertField<ParticleCompositionProperty>( "Weight", DbType.Double, ( p ) =>  p.Weight ),
            new BatchedInsertField<ParticleCompositionProperty>( "LongAxis", DbType.Double, ( p ) => p.LongAxis ),
            new BatchedInsertField<ParticleCompositionProperty>( "EquivalentCircleDiameter", DbType.Double, ( p ) =>  p.EquivalentCircleDiameter ),
            new BatchedInsertField<ParticleCompositionProperty>( "EquivalentEllipseLength", DbType.Double, ( p ) => p.EquivalentEllipseLength ),
        };
    }
}
