/*
 * Up adds the RuleSetSolidSolutions link table, which pairs rule sets with solid solutions, and
 * adds a SolidSolutionOverriden flag to RuleSet. The Alter step needs RuleSet, which AddRuleSet
 * creates under a lower version number. The flag defaults to false, so existing rule set rows get
 * a value under the not-null rule.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;

    using FluentMigrator;

    /// <summary>
    /// The add solid solution rule.
    /// </summary>
    [Migration(201506241441)]
    public class AddSolidSolutionRule : MeltetraMigration
    {
        #region Public Methods and Operators

        /// <summary>
        /// The down.
        /// </summary>
        /// <exception cref="NotImplementedException">
        /// </exception>
        public override void Down()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The up.
        /// </summary>
        public override void Up()
        {
            // create table
            var table = this.MeltetraCreate.MeltetraTable("RuleSetSolidSolutions");
            // No primary key is declared, so nothing here stops the same rule set and solid
            // solution pair from being stored twice.
            table.WithColumn("RuleSet_Id")
                .AsGuid()
                .NotNullable();
            table.SQLiteForeignKey("fk_RuleSet", null, "RuleSet", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            table.WithColumn("SolidSolution_Id")
                .AsGuid()
                .NotNullable();
            table.SQLiteForeignKey("fk_SolidSolution", null, "SolidSolution", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);

            // add option to rule set
            this.Alter.Table("RuleSet")
                .AddColumn("SolidSolutionOverriden")
                  .AsBoolean()
                  .NotNullable()
                  .WithDefaultValue(false);
        }

        #endregion
    }
}
