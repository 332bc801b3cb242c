/*
 * Applying this migration adds a non-nullable 16-bit integer column named LongAcquisition,
 * defaulting to 0, to both the Mineral and RuleSet tables; rolling it back issues no schema
 * change.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Adds the 'LongAcquisition' column to the 'Mineral' and 'RuleSet' tables.
    /// </summary>
    [Migration( 202011021134L )]
    public class LongAcquisition : MeltetraMigration
    {
        public override void
            Up()
        {
            // Both tables get the same column definition, so adding another table name here is
            // enough to extend the change.
            string[] tables = {"Mineral", "RuleSet"};
            foreach ( var target in tables )
            {
                Alter.Table( target )
                     .AddColumn( "LongAcquisition" )
                     .AsInt16()
                     .NotNullable()
                     .WithDefaultValue( 0 );
            }
        }

        public override void
            Down()
        {
        }
    }
}
