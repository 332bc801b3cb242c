/*
 * Adds a double ESD column to both GrainProperty and ParticleProperty and sets every existing row
 * to 0. The step cannot be rolled back, because Down throws NotSupportedException.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201910230922)]
    public class ESD : MeltetraMigration
    {
        public override void Up()
        {
            Alter.Table("GrainProperty")
                .AddColumn("ESD")
                .AsDouble()
                    .SetExistingRowsTo(0);

            Alter.Table("ParticleProperty")
                .AddColumn("ESD")
                .AsDouble()
                    .SetExistingRowsTo(0);
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
