/*
 * Maps ParticleFragment entities onto the ParticleFragments table for batched inserts. It provides
 * a table name and a static list of columns, each pairing a column name and DbType with a lambda
 * that reads the value from a fragment.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
	public class ParticleFragmentWriterObject : BatchEntityWriterObject<ParticleFragment>
	{
		public string TableName => "ParticleFragments";

		/// <summary>
		/// Returns the shared static array, so every instance reports the same columns.
		/// </summary>
		public IEnumerable<BatchedInsertField<ParticleFragment>> FieldDefinitions => Parameters;

		/// <summary>
		/// The BSE lambda dereferences BSEData to fetch its raw data for the Binary column, so any
		/// fragment written through this list needs BSEData set; BseCompressionStore goes out as a
		/// string.
		/// </summary>
		public static readonly IEnumerable<BatchedInsertField<ParticleFragment>> Parameters = new[]
		{
			new BatchedInsertField<ParticleFragment>("Id",			DbType.Guid,				new Func<ParticleFragment, object>(p => p.Id)),
			new BatchedInsertField<ParticleFragment>("ParticleId",	DbType.Guid,				new Func<ParticleFragment, object>(p => p.ParticleId)),
			new BatchedInsertField<ParticleFragment>("RegionBounds_MinX",	DbType.Int32,		new Func<ParticleFragment, object>(p => p.RegionBounds_MinX)),
			new BatchedInsertField<ParticleFragment>("RegionBounds_MinY",	DbType.Int32,		new Func<ParticleFragment, object>(p => p.RegionBounds_MinY)),
			new BatchedInsertField<ParticleFragment>("RegionBounds_MaxX",	DbType.Int32,		new Func<ParticleFragment, object>(p => p.RegionBounds_MaxX)),
			new BatchedInsertField<ParticleFragment>("RegionBounds_MaxY",	DbType.Int32,		new Func<ParticleFragment, object>(p => p.RegionBounds_MaxY)),
			new BatchedInsertField<ParticleFragment>("BSE",			DbType.Binary,              new Func<ParticleFragment, object>(p => p.BSEData.GetRawBseDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts())),
			new BatchedInsertField<ParticleFragment>("BseCompression", DbType.String,           new Func<ParticleFragment, object>(p => p.BseCompressionStore)),
		};
	}
}
