/*
 * Builds a three-level reporting grouping scheme. A secondary list owns groups, and each group
 * owns entries that each point at a solid-solution compositional range. Every link cascades, so
 * deleting a list removes its groups and their entries, and deleting a compositional range removes
 * the entries that refer to it.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202002110900)]
    public class GroupingTables : MeltetraMigration
    {
        public override void Up()
        {
            this.Create.Table("ReportingSecondaryList")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("DisplayName").AsString().NotNullable();

            var groupTable = MeltetraCreate.MeltetraTable("ReportingGroup");
            groupTable.WithColumn("Id").AsGuid().PrimaryKey().NotNullable();
            groupTable.WithColumn("ReportingSecondaryListId").AsGuid().NotNullable();
            // Cascading from the list means a group cannot outlive the secondary list it belongs
            // to.
            groupTable.SQLiteForeignKey("fk_ReportingSecondaryListId", null, "ReportingSecondaryList", "Id").OnDeleteOrUpdate(Rule.Cascade);
            groupTable.WithColumn("DisplayName").AsString().NotNullable()
                .WithColumn("Colour").AsString().Nullable();

            var entryTable = MeltetraCreate.MeltetraTable("ReportingGroupEntry");
            // Both this column and SolidSolutionCompositionalRangeId are marked as primary key,
            // giving a composite key so a range appears at most once in a given group.
            entryTable.WithColumn("ReportingGroupId").AsGuid().PrimaryKey();
            entryTable.SQLiteForeignKey("fk_ReportingGroupId", null, "ReportingGroup", "Id").OnDeleteOrUpdate(Rule.Cascade);
            entryTable.WithColumn("SolidSolutionCompositionalRangeId").AsGuid().PrimaryKey();
            // SolidSolutionCompositionalRange must already exist when this runs, because the
            // foreign key refers to it.
            entryTable.SQLiteForeignKey("fk_SolidSolutionCompositionalRangeId", null, "SolidSolutionCompositionalRange", "Id").OnDeleteOrUpdate(Rule.Cascade);
        }
    }
}
