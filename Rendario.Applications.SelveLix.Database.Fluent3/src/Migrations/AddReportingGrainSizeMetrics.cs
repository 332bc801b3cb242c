/*
 * Adds nullable double size columns in microns to two tables: four to GrainProperty and one to
 * ParticleProperty. Up walks the static map from table names to column names and issues one
 * AddColumn expression per name. Adding a name to the map is enough to add another column of the
 * same type.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202208301716L)]
    public class AddReportingGrainSizeMetrics : Migration
    {
        public override void Up()
        {
            foreach (var modificationSet in ModificationsToBeApplied)
            {
                var table = modificationSet.Key;

                foreach (var columnCandidate in modificationSet.Value)
                {
                    // Nullable with a null default, so existing grains and particles hold NULL for
                    // these metrics until they are filled in.
                    Alter.Table(table)
                        .AddColumn(columnCandidate)
                        .AsDouble()
                        .Nullable()
                        .WithDefaultValue(null);
                }
            }
        }

        private static readonly Dictionary<string, string[]> ModificationsToBeApplied = new()
        {
            {
                "GrainProperty", new[]
                {
                    "EquivalentCircleDiameterMicrons",
                    "EquivalentEllipseSizeMicrons", "LongAxisMicrons", "MaximumInscribedCircleDiameterMicrons"
                }
            },
            {
                "ParticleProperty", new[]
                {
                    "MaximumInscribedCircleDiameterMicrons"
                }
            }
        };

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
