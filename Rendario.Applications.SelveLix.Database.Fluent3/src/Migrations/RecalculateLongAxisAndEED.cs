/*
 * Clears the long-axis and equivalent-ellipse values in ParticleCompositionProperty and
 * GrainProperty. Neither update has a WHERE clause, so every row is set to NULL.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202306010000)]
public sealed class RecalculateLongAxisAndEED : Migration
{
	public override void Up()
	{
		Execute.Sql(@"
UPDATE ParticleCompositionProperty 
SET LongAxis = NULL, EquivalentEllipseLength = NULL");

		// The GrainProperty columns hold the micron-based sizes, so they are cleared along with
		// the particle values.
		Execute.Sql(@"
UPDATE GrainProperty 
set EquivalentEllipseSizeMicrons = NULL, LongAxisMicrons = NULL");

	}

	public override void Down()
	{
		throw new NotImplementedException();
	}
}
