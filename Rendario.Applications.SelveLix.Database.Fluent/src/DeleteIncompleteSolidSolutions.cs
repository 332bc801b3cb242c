/*
 * Drops the RuleSetSolidSolutions and RuleSetElementalVariations tables, then deletes solid
 * solutions linked to fewer than two minerals.
 */
using System;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201609220758)]
    public class DeleteIncompleteSolidSolutions : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql("DROP TABLE RuleSetSolidSolutions;");
            Execute.Sql("DROP TABLE RuleSetElementalVariations;");
            // The inner join leaves out solid solutions that have no solidsolutionminerals rows,
            // so every count is at least one and only solid solutions with exactly one linked
            // mineral are deleted.
            Execute.Sql(@"DELETE FROM solidsolution
                          WHERE Id IN (
                            select ss.Id from solidsolution ss
                            join solidsolutionminerals ssm on ss.Id = ssm.[SolidSolution_Id]
                            group by ss.Id
                            having count(*) < 2)");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
