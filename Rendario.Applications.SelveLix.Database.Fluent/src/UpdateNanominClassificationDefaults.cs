/*
 * Sets OxygenImportance to 13.5 and GlobalMinBulkConcentration to 0.05 only on Recipe rows still
 * holding both 0 and 1; any other combination is left unchanged.
 */
using FluentMigrator;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201603211400)]
    public class UpdateNanominClassificationDefaults : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql("UPDATE Recipe SET OxygenImportance=13.5, GlobalMinBulkConcentration=0.05 WHERE OxygenImportance=0 AND GlobalMinBulkConcentration=1");
        }
    }
}
