namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using FluentMigrator;

    /// <summary>
    /// Gets rid of false negatives that could be in the regions.
    /// </summary>
    [Migration(201906090900)]
    public class CompositionalRangeMigrationInvalidRegion : MeltetraMigration
    {
        /// <summary>
        /// Adds the Impossible column to the compositional ranges.
        /// </summary>
        public override void Up()
        {
            // Existing ranges are all marked possible; only later data can set the flag.
            this.Alter.Table("SolidSolutionCompositionalRange").AddColumn("Impossible").AsBoolean().SetExistingRowsTo(false);
            
        }

        /// <summary>
        /// Rollback is not supported.
        /// </summary>
        public override void Down()
        {
            // The column is not dropped on rollback.
            throw new NotImplementedException();
        }
    }
}
