/*
 * Adds a BSE blob column to particle fragments and perimeter data (a blob plus a length) to
 * particle and grain properties. It then drops the pixel spatial lookup table and rebuilds it,
 * keyed by tile set and global X/Y position, with each position pointing at a measured point.
 */
using System;

using FluentMigrator;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Adding partilce fragment BSE and granular data.
	/// New table for linking EDS and BSE pixels together.
	/// </summary>
	[Migration(201908011700)]
	public class ParticleFragmentBSE : MeltetraMigration
	{
		/// <summary>
		/// Existing rows get NULL in every new column. Because PixelClassificationSpatialLookup is
		/// dropped and recreated rather than altered, every row it held before this step is
		/// discarded.
		/// </summary>
		public override void Up()
		{
			// ParticleFragments
			Alter.Table("ParticleFragments").AddColumn("BSE").AsBinary().SetExistingRowsTo(null);
			// ParticleProperty
			Alter.Table("ParticleProperty")
				.AddColumn("Perimeter").AsBinary().SetExistingRowsTo(null)
				.AddColumn("PerimeterLength").AsDouble().SetExistingRowsTo(null);
			// GrainProperty
			Alter.Table("GrainProperty")
				.AddColumn("Perimeter").AsBinary().SetExistingRowsTo(null)
				.AddColumn("PerimeterLength").AsDouble().SetExistingRowsTo(null);
			// delete prepopulated table
			Delete.Table("PixelClassificationSpatialLookup");
			// PixelClassificationSpatialLookup
			MeltetraCreate.MeltetraTable("PixelClassificationSpatialLookup")
				.WithColumn("TileSetId").AsGuid().NotNullable().PrimaryKey()
				.WithColumn("GlobalPositionX").AsInt32().Nullable().PrimaryKey()
				.WithColumn("GlobalPositionY").AsInt32().Nullable().PrimaryKey()
				.WithColumn("MeasuredPoint_Id").AsGuid();
			// The index covers the same three columns as the composite primary key, in the same
			// ascending order.
			Create.Index().OnTable("PixelClassificationSpatialLookup")
				.OnColumn("TileSetId").Ascending()
				.OnColumn("GlobalPositionX").Ascending()
				.OnColumn("GlobalPositionY").Ascending();
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
