using System;
using System.Data;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201703151240)]
    public class MoveAlbiteToPlagioclase : MeltetraMigration
    {
        public override void Up()
        {
            Execute.WithConnection(UpdateAlbiteIntoPlagioclase);
        }

        private void UpdateAlbiteIntoPlagioclase(IDbConnection c, IDbTransaction t)
        {
            string albite = @"01.02.01.02";
            string plagioclaseFeldspar = @"01.02.02";

            // The subquery finds the new parent by its dotted CategoryId code and stores its Id;
            // if no category has that code, SQLite yields NULL and the row loses its parent.
            string updatePlagioclaseParent = String.Format(
                @"UPDATE CATEGORY SET CategoryParent_Id = (SELECT Id FROM CATEGORY WHERE CategoryId = '{0}') WHERE CategoryId = '{1}'",
                plagioclaseFeldspar, albite);

            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = updatePlagioclaseParent;
                command.ExecuteNonQuery();
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
