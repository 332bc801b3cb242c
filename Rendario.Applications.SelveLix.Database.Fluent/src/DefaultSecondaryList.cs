/*
 * Fills in the default reporting secondary list by running CreateDefaultSecondaryListCommand on
 * the migration's connection and transaction, so its writes succeed or roll back together with
 * this migration.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using Welteren.Utils.Common;
using Rendario.Applications.SelveLix.Utils;
using Rendario.Applications.SelveLix.Utils.SharedCommands;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This version number sorts after GroupingTables, which creates the ReportingSecondaryList
    /// tables this data goes into.
    /// </summary>
    [Migration(202002120900)]
    public class DefaultSecondaryList : MeltetraMigration
    {
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                new CreateDefaultSecondaryListCommand().Run(c, t);
            });
        }
    }
}
