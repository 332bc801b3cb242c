/*
 * Sets to zero every MineralComponent percentage below one part per million. That includes
 * negative values, while a value of exactly 1e-6 is kept.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202106241425)]
    public class SetLowConcentrationElementsToZero : MeltetraMigration
    {
        //Total concentration in MineralComponent is 1(100%). So 1e-6 equates to 1/1000000 or 1 PPM
        private const string sql = "UPDATE MineralComponent SET Percentage = 0 WHERE Percentage < 1e-6";

        public override void Up()
        {

            // The update runs once as a single statement over the whole table.
            Execute.WithConnection((c, t) =>
            {
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Transaction = Transaction;
                    cmd.ExecuteNonQuery();
                }
            });
        }
    }
}
