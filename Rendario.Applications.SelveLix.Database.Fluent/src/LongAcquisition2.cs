/*
 * Applying this migration adds a non-nullable 16-bit integer column named IsLongAcquisition,
 * defaulting to 0, to the MeasuredPoints table; rolling it back issues no schema change.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Adds the 'MeasuredPoints.IsLongAcquisition' column.
    /// </summary>
    [Migration( 202012030903L )]
    public class LongAcquisition2 : MeltetraMigration
    {
        public override void
            Up()
        {
            // The single table sits in an array so each table name listed here gets the same
            // column definition.
            string[] tables = {"MeasuredPoints"};
            foreach ( var target in tables )
            {
                Alter.Table( target )
                     .AddColumn( "IsLongAcquisition" )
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
