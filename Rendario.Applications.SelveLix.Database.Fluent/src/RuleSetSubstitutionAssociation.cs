/*
 * Up creates RuleSetElementalVariations, a link table of elemental variation and rule set id
 * pairs. Each id has a cascading foreign key, so deleting either side also removes the pairs that
 * reference it.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;

    using FluentMigrator;

    /// <summary>
    /// The rule set substitution association.
    /// </summary>
    [Migration(201506241445)]
    public class RuleSetSubstitutionAssociation : MeltetraMigration
    {
        #region Public Methods and Operators

        /// <summary>
        /// The up.
        /// </summary>
        public override void Up()
        {
            // As with RuleSetSolidSolutions, no primary key is declared, so the same pair can be
            // inserted more than once.
            var table = this.MeltetraCreate.MeltetraTable("RuleSetElementalVariations");
            table.WithColumn("ElementalVariation_Id")
                .AsGuid()
                .NotNullable();
            table.SQLiteForeignKey("fk_ElementalVariation", null, "ElementalVariation", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            table.WithColumn("RuleSet_Id")
                .AsGuid()
                .NotNullable();
            table.SQLiteForeignKey("fk_RuleSet", null, "Ruleset", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
        }

        /// <summary>
        /// The down.
        /// </summary>
        /// <exception cref="NotImplementedException">
        /// </exception>
        public override void Down()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
