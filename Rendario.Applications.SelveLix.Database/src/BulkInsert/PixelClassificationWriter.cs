/*
 * Sets up batched inserts of PixelClassification entities into the PixelClassifications table.
 * BatchPixelClassificationWriter forwards its context and an outside transaction to
 * BatchEntityWriterBase, typed with PixelClassificationWriterObject, which names the table and
 * lists thirteen columns. Each column pairs a name and DbType with a lambda reading one value from
 * a classification, including the bounds of its represented region and its raw mask data.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Welteren.Utils.Common;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
	public class BatchPixelClassificationWriter : BatchEntityWriterBase<PixelClassificationWriterObject, PixelClassification>
	{
		/// <summary>
		/// The transaction comes from the caller and is passed to the base unchanged.
		/// </summary>
		public BatchPixelClassificationWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction) { }

		/// <summary>Create an instance of the BatchPixelClassificationWriter class for streaming PixClassification inserts to the database.</summary>
		public static BatchPixelClassificationWriter CreateForStreaming(IXRayDbContext dbContext, IDbTransaction externalTransaction)
		{
			// Builds the writer exactly as the public constructor does; no extra setup happens for
			// streaming.
			return new BatchPixelClassificationWriter(dbContext, externalTransaction);
		}
	}

	/// <summary>
	/// Holds no instance state; the table name and column list are fixed for every instance.
	/// </summary>
	public class PixelClassificationWriterObject : BatchEntityWriterObject<PixelClassification>
	{
		public string TableName => "PixelClassifications";

		/// <summary>
		/// Returns the shared static array, so every instance reports the same thirteen columns.
		/// </summary>
		public IEnumerable<BatchedInsertField<PixelClassification>> FieldDefinitions => Parameters;

		/// <summary>
		/// The Id column is filled from MeasuredPointId, not from an Id property. The represented
		/// region maps edge to bound: a region with Left 10, Top 20, Right 30 and Bottom 40 is
		/// written as MinX 10, MinY 20, MaxX 30, MaxY 40. The last lambda dereferences Mask to get
		/// its raw data for the Binary column, so Mask must be set.
		/// </summary>
		public static readonly IEnumerable<BatchedInsertField<PixelClassification>> Parameters = new[]
		{
			new BatchedInsertField<PixelClassification>("Id",                                     DbType.Guid,   new System.Func<PixelClassification, object>(         pc => pc.MeasuredPointId)                             ),
			new BatchedInsertField<PixelClassification>("CountRate",                              DbType.Double, new System.Func<PixelClassification, object>(         pc => pc.CountRate)                                   ),
			new BatchedInsertField<PixelClassification>("AnalysisConfidence",                     DbType.Double, new System.Func<PixelClassification, object>(         pc => pc.AnalysisConfidence)                          ),
			new BatchedInsertField<PixelClassification>("CompositionStore",                       DbType.String, new System.Func<PixelClassification, object>(         pc => pc.CompositionStore)                            ),
			new BatchedInsertField<PixelClassification>("DominantCompositionalRangeId",           DbType.Guid,   new System.Func<PixelClassification, object>(         pc => pc.DominantCompositionalRangeId)                ),
			new BatchedInsertField<PixelClassification>("AreaMicronSq",                           DbType.Double, new System.Func<PixelClassification, object>(         pc => pc.AreaMicronSq)                                ),
			new BatchedInsertField<PixelClassification>("GlobalPositionX",                        DbType.Int32,  new System.Func<PixelClassification, object>(         pc => pc.GlobalPositionX                               )),
			new BatchedInsertField<PixelClassification>("GlobalPositionY",                        DbType.Int32,  new System.Func<PixelClassification, object>(         pc => pc.GlobalPositionY                               )),
			new BatchedInsertField<PixelClassification>("GlobalRepresentedRegionBounds_MinX",     DbType.Int32,  new System.Func<PixelClassification, object>(         pc => pc.RepresentedRegion.Left                        )),
			new BatchedInsertField<PixelClassification>("GlobalRepresentedRegionBounds_MinY",     DbType.Int32,  new System.Func<PixelClassification, object>(         pc => pc.RepresentedRegion.Top                         )),
			new BatchedInsertField<PixelClassification>("GlobalRepresentedRegionBounds_MaxX",     DbType.Int32,  new System.Func<PixelClassification, object>(         pc => pc.RepresentedRegion.Right                       )),
			new BatchedInsertField<PixelClassification>("GlobalRepresentedRegionBounds_MaxY",     DbType.Int32,  new System.Func<PixelClassification, object>(         pc => pc.RepresentedRegion.Bottom                      )),
			new BatchedInsertField<PixelClassification>("RepresentedRegionMaskBitfieldLZ4",		DbType.Binary,	new System.Func<PixelClassification, object>(		mp => mp.Mask.GetRawMaskDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()		) ),
		};
	}
}
