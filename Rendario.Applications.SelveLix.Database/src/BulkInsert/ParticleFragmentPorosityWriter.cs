/*
 * Maps ParticleFragmentPorosity entities onto the ParticleFragmentPorosity table with two columns,
 * an Id and a binary mask. BatchParticleFragmentPorosityWriter only forwards its context and
 * transaction to the base class.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchParticleFragmentPorosityWriter : BatchEntityWriterBase<ParticleFragmentPorosityObject, ParticleFragmentPorosity>
    {
        public BatchParticleFragmentPorosityWriter(IXRayDbContext dbContext, IDbTransaction transaction) : base(dbContext, transaction)
        {
        }
    }

    public class ParticleFragmentPorosityObject : BatchEntityWriterObject<ParticleFragmentPorosity>
    {
        public string TableName => "ParticleFragmentPorosity";

        public IEnumerable<BatchedInsertField<ParticleFragmentPorosity>> FieldDefinitions => Parameters;

        /// <summary>
        /// The RepresentedRegionMaskBitfieldLZ4 column is filled by a method on the entity's Mask,
        /// not by a stored property. Each entity therefore needs a non-null Mask by the time the
        /// extractor runs.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<ParticleFragmentPorosity>> Parameters =
            new BatchedInsertField<ParticleFragmentPorosity>[]
            {
              new BatchedInsertField<ParticleFragmentPorosity>( "Id", DbType.Guid, ( p ) => p.Id ),
              new BatchedInsertField<ParticleFragmentPorosity>( "RepresentedRegionMaskBitfieldLZ4", DbType.Binary, ( p ) => p.Mask.GetRawMaskDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts() )
            };
    }
}
