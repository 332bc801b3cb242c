/*
 * Maps MeasuredPointParticleLookup entities onto the MeasuredPointParticleLookup table, which
 * holds pairs of measured-point and particle Guids. Besides its constructor, the writer class
 * offers a static factory, CreateForStreaming. Both hand the context and the caller's transaction
 * to the base class.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Welteren.BasicTypes.Models.Recipe;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchMeasuredPointParticleLookupWriter : BatchEntityWriterBase<MeasuredPointParticleLookupObject, MeasuredPointParticleLookup>
    {
        public BatchMeasuredPointParticleLookupWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction)
        {
        }

        /// <summary>
        /// Builds a new writer on each call and returns it as IBatchEntityWriter, so callers depend
        /// only on that interface rather than on the concrete type.
        /// </summary>
        public static IBatchEntityWriter<MeasuredPointParticleLookup> CreateForStreaming(IXRayDbContext dbContext, IDbTransaction externalTransaction)
        {
            return new BatchMeasuredPointParticleLookupWriter(dbContext, externalTransaction);
        }
    }

    public class MeasuredPointParticleLookupObject : BatchEntityWriterObject<MeasuredPointParticleLookup>
    {
        public string TableName => "MeasuredPointParticleLookup";

        public IEnumerable<BatchedInsertField<MeasuredPointParticleLookup>> FieldDefinitions => MeasuredPointParticleLookupParameters;

        /// <summary>
        /// Column names use underscores, MeasuredPoint_Id and Particle_Id, while the lambdas read
        /// MeasuredPointId and ParticleId.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<MeasuredPointParticleLookup>> MeasuredPointParticleLookupParameters = new BatchedInsertField<MeasuredPointParticleLookup>[]
        {
            new BatchedInsertField<MeasuredPointParticleLookup>("MeasuredPoint_Id", DbType.Guid, (mp) => mp.MeasuredPointId),
            new BatchedInsertField<MeasuredPointParticleLookup>("Particle_Id", DbType.Guid, (mp) => mp.ParticleId),
        };
    }

    
}
