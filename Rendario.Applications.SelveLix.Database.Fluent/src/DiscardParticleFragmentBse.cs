/*
 * Replaces the Mask column of ParticleFragments with a BseCompression text column, using raw ALTER
 * TABLE statements on the connection and transaction that Execute.WithConnection supplies. The
 * column is added first and Mask is dropped second, as two separate commands inside that one
 * transaction.
 */
using System;
using System.Data;
using Rendario.Applications.SelveLix.Compression;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202107041054L)]
    public class DiscardParticleFragmentBse : MeltetraMigration
    {
        /// <summary>
        /// The enum's name is spliced into the SQL as the column default, so rows that exist before
        /// the migration read as 'Uncompressed'.
        /// </summary>
        private const CompressionMode DefaultCompressionModeAfterMigration = CompressionMode.Uncompressed;

        private static string DropMaskColumnSQl => "ALTER TABLE ParticleFragments DROP COLUMN Mask;";

        private static string AddBseCompressionColumnSql =>
            $"ALTER TABLE ParticleFragments ADD COLUMN 'BseCompression' TEXT WITH DEFAULT '{DefaultCompressionModeAfterMigration}';";

        public override void Up()
        {
            Execute.WithConnection((IDbConnection c, IDbTransaction t) =>
            {
                AddBseCompressionColumn(c, t);
                DropMaskColumn(c, t);
            });
        }

        private static void AddBseCompressionColumn(IDbConnection c, IDbTransaction t)
        {
            using (var sqlCommand = c.CreateCommand())
            {
                sqlCommand.CommandText = AddBseCompressionColumnSql;
                // Enlists the command in the migration's transaction, so the ALTER takes part in
                // it.
                sqlCommand.Transaction = t;
                sqlCommand.ExecuteNonQuery();
            }
        }

        private static void DropMaskColumn(IDbConnection c, IDbTransaction t)
        {
            using (var sqlCommand = c.CreateCommand())
            {
                sqlCommand.Transaction = t;
                sqlCommand.CommandText = DropMaskColumnSQl;
                sqlCommand.ExecuteNonQuery();
            }
        }


        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
