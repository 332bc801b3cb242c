/*
 * Sets up batched inserts of Particle entities into the Particles table. BatchParticleWriter
 * forwards its context and transaction to BatchEntityWriterBase, and ParticleWriterObject supplies
 * the table name and a shared static column list.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
	public class BatchParticleWriter : BatchEntityWriterBase<ParticleWriterObject, Particle>
	{
		/// <summary>
		/// Only forwards its arguments; the class adds no behaviour of its own.
		/// </summary>
		public BatchParticleWriter(IXRayDbContext dbContext, IDbTransaction transaction) : base(dbContext, transaction) { }
	}

	public class ParticleWriterObject : BatchEntityWriterObject<Particle>
	{
		public string TableName => "Particles";

		public IEnumerable<BatchedInsertField<Particle>> FieldDefinitions => Parameters;

		/// <summary>
		/// Six columns: the Guid Id and TilesetId, then the four Int32 region bounds, each read
		/// straight from the particle and returned as object.
		/// </summary>
		public static readonly IEnumerable<BatchedInsertField<Particle>> Parameters = new []
		{
			new BatchedInsertField<Particle>("Id",			 DbType.Guid,				 new Func<Particle, object>(         p => p.Id)          ),
			new BatchedInsertField<Particle>("TilesetId",	 DbType.Guid,				 new Func<Particle, object>(         p => p.TilesetId)   ),
			new BatchedInsertField<Particle>("RegionBounds_MinX", DbType.Int32,		 new Func<Particle, object>(         p => p.RegionBounds_MinX)                 ),
			new BatchedInsertField<Particle>("RegionBounds_MinY", DbType.Int32,		 new Func<Particle, object>(         p => p.RegionBounds_MinY)                 ),
			new BatchedInsertField<Particle>("RegionBounds_MaxX", DbType.Int32,		 new Func<Particle, object>(         p => p.RegionBounds_MaxX)                 ),
			new BatchedInsertField<Particle>("RegionBounds_MaxY", DbType.Int32,		 new Func<Particle, object>(         p => p.RegionBounds_MaxY)                 ),
		};
	}
}
