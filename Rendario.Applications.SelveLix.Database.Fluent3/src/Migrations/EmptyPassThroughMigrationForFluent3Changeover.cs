/*
 * Applies no schema change; its version number only marks a point in the migration sequence, and
 * Down refuses rollback.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202108111233)]
    public class EmptyPassThroughMigrationForFluent3Changeover : Migration
    {
        public override void Up()
        {
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
