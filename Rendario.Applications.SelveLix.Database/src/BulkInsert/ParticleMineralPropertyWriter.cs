/*
 * Sets up batched inserts of ParticleMineralProperty entities into the ParticleMineralProperty
 * table. BatchParticleMineralPropertyWriter closes BatchEntityWriterBase over
 * ParticleMineralPropertyWriterObject, which supplies the table name and the column list. The
 * writer itself only forwards its context and transaction. Each column pairs a name and DbType
 * with a lambda reading one value from the entity.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
	public class BatchParticleMineralPropertyWriter : BatchEntityWriterBase<ParticleMineralPropertyWriterObject, ParticleMineralProperty>
	{
		/// <summary>
		/// The caller's transaction goes to the base as given; this class keeps no state of its
		/// own.
		/// </summary>
		public BatchParticleMineralPropertyWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction) { }
	}

	public class ParticleMineralPropertyWriterObject : BatchEntityWriterObject<ParticleMineralProperty>
	{
		public string TableName => "ParticleMineralProperty";

		public IEnumerable<BatchedInsertField<ParticleMineralProperty>> FieldDefinitions => Parameters;

		/// <summary>
		/// Seven columns: three Guid keys, then four Double liberation values, each returned as
		/// object by its lambda. The readonly static array is shared by every instance.
		/// </summary>
		public static readonly IEnumerable<BatchedInsertField<ParticleMineralProperty>> Parameters = new[]
		{
			new BatchedInsertField<ParticleMineralProperty>("Id",						DbType.Guid,   new Func<ParticleMineralProperty, object>(         p => p.Id)                         ),
			new BatchedInsertField<ParticleMineralProperty>("ParticleId",				DbType.Guid,   new Func<ParticleMineralProperty, object>(         p => p.ParticleId)   ),
			new BatchedInsertField<ParticleMineralProperty>("CompositionalRangeId",			DbType.Guid,   new Func<ParticleMineralProperty, object>(         p => p.CompositionalRangeId)  ),
			new BatchedInsertField<ParticleMineralProperty>("LiberationArea",              DbType.Double, new Func<ParticleMineralProperty, object>(         g => g.LiberationArea)                  ),
			new BatchedInsertField<ParticleMineralProperty>("LiberationAreaCumulative",    DbType.Double, new Func<ParticleMineralProperty, object>(         g => g.LiberationAreaCumulative)        ),
			new BatchedInsertField<ParticleMineralProperty>("LiberationPerimeter",         DbType.Double, new Func<ParticleMineralProperty, object>(         g => g.LiberationPerimeter)             ),
			new BatchedInsertField<ParticleMineralProperty>("LiberationPerimeterCumulative",DbType.Double, new Func<ParticleMineralProperty, object>(         g => g.LiberationPerimeterCumulative)   ),
		};
	}
}
