/*
 * Maps Grain entities onto the Grains table for batched inserts. BatchGrainWriter forwards its
 * context and transaction to the base class. GrainWriterObject names the table and lists eight
 * columns: three Guid keys, the mask as binary, and four region-bounds coordinates.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchGrainWriter : BatchEntityWriterBase<GrainWriterObject, Rendario.Applications.SelveLix.BasicTypes.Models.Grain>
    {
        public BatchGrainWriter(IXRayDbContext dbContext, IDbTransaction transaction) : base(dbContext, transaction)
        {
        }
    }

    /// <summary>
    /// Supplies only metadata; it holds no state beyond the static column list it exposes through
    /// FieldDefinitions.
    /// </summary>
    public class GrainWriterObject : BatchEntityWriterObject<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>
    {
        public string TableName => "Grains";

        public IEnumerable<BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>> FieldDefinitions => Parameters;

        /// <summary>
        /// The Mask column does not read a property directly: it calls a method on the grain's
        /// MaskData, so a null MaskData makes this extractor throw when the row's values are read.
        /// The four RegionBounds columns are declared as UInt32.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>> Parameters = new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>[]
        {
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("Id", DbType.Guid, (g) => g.Id),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("ParticleId", DbType.Guid, (g) => g.ParticleId),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("CompositionalRangeId", DbType.Guid, (g) => g.CompositionalRangeId),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("Mask", DbType.Binary, (g) => g.MaskData.GetRawMaskDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("RegionBounds_MinX", DbType.UInt32, (g) => g.RegionBounds_MinX),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("RegionBounds_MinY", DbType.UInt32, (g) => g.RegionBounds_MinY),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("RegionBounds_MaxX", DbType.UInt32, (g) => g.RegionBounds_MaxX),
            new BatchedInsertField<Rendario.Applications.SelveLix.BasicTypes.Models.Grain>("RegionBounds_MaxY", DbType.UInt32, (g) => g.RegionBounds_MaxY),
        };
    }
}
