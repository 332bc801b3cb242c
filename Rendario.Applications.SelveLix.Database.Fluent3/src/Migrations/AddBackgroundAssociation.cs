/*
 * Adds the nullable double column BackgroundPerimeterLengthInMicrons to the GrainProperty table.
 * Up walks a map from table names to column names and adds each listed column in turn.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202209291121L)]
    public class AddBackgroundAssociation : Migration
    {
       
        public override void Up()
        {
            foreach (var modificationSet in ModificationsToBeApplied)
            {
                var table = modificationSet.Key;

                foreach (var columnCandidate in modificationSet.Value)
                {
                    // Each column is nullable with a null default, so rows already in the table
                    // read NULL for it until something writes a value.
                    Alter.Table(table)
                        .AddColumn(columnCandidate)
                        .AsDouble()
                        .Nullable()
                        .WithDefaultValue(null);
                }
            }
        }


        /// <summary>
        /// Keyed by table name; every string in the array becomes one new column on that table.
        /// </summary>
        private static readonly Dictionary<string, string[]> ModificationsToBeApplied = new()
        {
            {
                "GrainProperty", new[]{"BackgroundPerimeterLengthInMicrons"}
            }
        };


        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
