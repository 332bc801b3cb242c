using System.Linq;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This class is used to update a pre-existing database, Please see the FluentMigratorRunner.UpgradeDatabase() method.
    /// </summary>
    [Migration(202105100904)]
    public class PopulateLongCountThresholdMatch : MeltetraMigration
    {
        public override void Up()
        {
            // The column is added as non-nullable with 80 so that existing rows are valid. The
            // update below then overwrites every row.
            string columnName = "LongAcquisitionSpectralMatchThreshold";
            Alter.Table("Recipe")
                .AddColumn(columnName)
                .AsFloat()
                .NotNullable()
                .WithDefaultValue(80f);

            Execute.WithConnection((c, t) =>
            {
                //Update the existing column with the value from the unclassified threshold.
                using var cmd = c.CreateCommand();
                cmd.Transaction = t;
                // Copies each recipe's unclassified threshold into the new column, so long
                // acquisitions start with the same match threshold.
                cmd.CommandText = $"UPDATE Recipe SET {columnName} = UnclassifiedSpectralMatchThreshold";
                cmd.ExecuteNonQuery();
            });
        }
    }
}
