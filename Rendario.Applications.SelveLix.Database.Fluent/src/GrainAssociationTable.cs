/*
 * Creates the GrainAssociations table, where each row links one grain to another grain and stores
 * their association length as a double. GrainId and AssociatedGrainId each reference Grains.Id
 * through a foreign key with a cascade rule for delete and update. Down throws, so the table is
 * never removed by rollback.
 */
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201909110722)]
    public class GrainAssociationTable : MeltetraMigration
    {
        public override void Up()
        {
            var create = MeltetraCreate.MeltetraTable("GrainAssociations");

            create.WithColumn("Id").AsGuid().PrimaryKey();
            create.WithColumn("GrainId").AsGuid();
            create.SQLiteForeignKey("fk_Grains", null, "Grains", "Id").OnDeleteOrUpdate(Rule.Cascade);
            create.WithColumn("AssociatedGrainId").AsGuid();
            create.SQLiteForeignKey("fk_AssociatedGrains", null, "Grains", "Id").OnDeleteOrUpdate(Rule.Cascade);
            create.WithColumn("AssociationLength").AsDouble();
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
