/*
 * Sets the names of two Category rows, chosen by their CategoryId codes, to Mg-Chlorite and
 * Fe-Chlorite using two plain UPDATE statements.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201511181214)] //18-11-2015-1214 Time of Migration commit.
    public class SwapFeMgChloriteNames : MeltetraMigration
    {
        public override void Up()
        {           
            // If a code matches no row, that statement changes nothing and raises no error.
            String mgChloriteSql = "UPDATE Category SET Name='Mg-Chlorite' WHERE CategoryId='01.05.04'";
            String feChloriteSql = "UPDATE Category SET Name='Fe-Chlorite' WHERE CategoryId='01.05.06'";
            Execute.Sql(mgChloriteSql);
            Execute.Sql(feChloriteSql);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
       
    }
}
