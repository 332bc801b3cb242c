/*
 * Passes the migration's connection and transaction to
 * FixTextGuidCertificationRecord.RemoveAndAdd, used directly as the Execute.WithConnection
 * delegate, so it runs once when Up executes; Down throws NotImplementedException.
 */
using System;
using FluentMigrator;
using Welteren.Utils.Common.Databases.Migrations;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201607071554)]
    public class EnsureCertificationGuidIsBinary : MeltetraMigration
    {
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Execute.WithConnection(FixTextGuidCertificationRecord.RemoveAndAdd);
        }
    }
}
