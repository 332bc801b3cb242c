/*
 * Up creates RuleSet, which ties a recipe to a mineral with a trace-mineral flag, then gives
 * Mineral its own TraceMineral flag and drops RecipeMinerals. Its version number is the lowest of
 * the migrations here, so FluentMigrator applies it first, and the later ones depend on RuleSet
 * existing.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;

    using FluentMigrator;

    /// <summary>
    /// The add rule set.
    /// </summary>
    [Migration(201506181010)]
    public class AddRuleSet : MeltetraMigration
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
            var table = this.MeltetraCreate.MeltetraTable("RuleSet");
            table.WithColumn("Id")
                .AsGuid()
                .NotNullable()
                .PrimaryKey();
            // The column is not nullable and has no default, so each RuleSet insert must supply
            // the flag.
            table.WithColumn("TraceMineral")
                .AsBoolean()
                .NotNullable();
            table.WithColumn("Recipe_Id")
                .AsGuid()
                .NotNullable();
            // Rule.Cascade covers both delete and update, so removing or re-keying a recipe
            // removes or updates its RuleSet rows. The mineral key below behaves the same way.
            table.SQLiteForeignKey("fk_Recipe", null, "Recipe", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            table.WithColumn("Mineral_Id")
                .AsGuid()
                .NotNullable();
            table.SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);

            // add option to mineral
            this.Alter.Table("Mineral")
                .AddColumn("TraceMineral")
                  .AsBoolean()
                  .NotNullable()
                  .WithDefaultValue(false);

            // Drop old table
            this.Delete.Table("RecipeMinerals");
        }

        #endregion
    }
}
