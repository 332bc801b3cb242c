/*
 * Clears LiveTime to NULL on every MineralReferenceSpectra row, with no WHERE filter.
 */
using FluentMigrator;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201603161434)]
    public class FixMineralLiveTimes : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql("UPDATE MineralReferenceSpectra SET LiveTime=null");
        }
    }
}
