/*
 * Sets up batched inserts of ParticleProperties entities into the ParticleProperty table.
 * BatchParticlePropertyWriter passes its context and transaction to BatchEntityWriterBase, typed
 * with ParticlePropertyWriterObject, which names the table and lists the columns. Each column
 * pairs a name and DbType with a lambda that pulls one value from the entity, turning point data
 * into a string on the way.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
	public class BatchParticlePropertyWriter : BatchEntityWriterBase<ParticlePropertyWriterObject, ParticleProperties>
	{
		/// <summary>
		/// Adds nothing to the base; the transaction is forwarded as given.
		/// </summary>
		public BatchParticlePropertyWriter(IXRayDbContext dbContext, IDbTransaction transaction) : base(dbContext, transaction) { }
	}

	public class ParticlePropertyWriterObject : BatchEntityWriterObject<ParticleProperties>
	{
		public string TableName => "ParticleProperty";

		public IEnumerable<BatchedInsertField<ParticleProperties>> FieldDefinitions => Parameters;

		/// <summary>
		/// Column names need not match property names: PixelArea is filled from
		/// PixelAreaIncludingInternalPorosity. Perimeter and ConvexHull go through
		/// EncodedPointArray.GetRawEncodedPointArray and are sent as DbType.String, not binary.
		/// Every other column is a double apart from the Guid Id.
		/// </summary>
		public static readonly IEnumerable<BatchedInsertField<ParticleProperties>> Parameters = new[]
		{
			new BatchedInsertField<ParticleProperties>("Id",			DbType.Guid,	new Func<ParticleProperties, object>(         p => p.Id)                         ),
			new BatchedInsertField<ParticleProperties>("PixelArea",		DbType.Double,	new Func<ParticleProperties, object>(         p => p.PixelAreaIncludingInternalPorosity)   ),
			new BatchedInsertField<ParticleProperties>("GreensArea",		DbType.Double,	new Func<ParticleProperties, object>(         p => p.GreensArea)                 ),
			new BatchedInsertField<ParticleProperties>("Perimeter",		DbType.String,	new Func<ParticleProperties, object>(         p => EncodedPointArray.GetRawEncodedPointArray(p.Perimeter)) ),
			new BatchedInsertField<ParticleProperties>("ConvexHull",		DbType.String,	new Func<ParticleProperties, object>(         p => EncodedPointArray.GetRawEncodedPointArray(p.ConvexHull)) ),
			new BatchedInsertField<ParticleProperties>("PerimeterLength",	DbType.Double,	new Func<ParticleProperties, object>(         p => p.PerimeterLength)            ),
			new BatchedInsertField<ParticleProperties>("ESD",				DbType.Double,	new Func<ParticleProperties, object>(         p => p.ESD)                        ),
			new BatchedInsertField<ParticleProperties>("StageCentroidX",	DbType.Double,	new Func<ParticleProperties, object>(         p => p.StageCentroidX)             ),
			new BatchedInsertField<ParticleProperties>("StageCentroidY",	DbType.Double,	new Func<ParticleProperties, object>(         p => p.StageCentroidY)             ),
			new BatchedInsertField<ParticleProperties>("MaximumInscribedCircleDiameterMicrons", DbType.Double, new Func<ParticleProperties, object>( p => p.MaximumInscribedCircleDiameterMicrons) ),
		};
	}
}
