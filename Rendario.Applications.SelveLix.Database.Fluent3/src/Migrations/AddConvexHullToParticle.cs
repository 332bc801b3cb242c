/*
 * Adds a ConvexHull text column to ParticleProperty and seeds it by copying each row's Perimeter
 * value. Both steps run on the migration's own connection and transaction. Up runs them in this
 * order because the UPDATE names the new column and would fail before that column exists.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202406201005)]
public class AddConvexHullToParticle : Migration
{
    public override void Up()
    {
        Execute.WithConnection((connection, transaction) =>
        {
            AddConvexHullColumn(connection, transaction);
            SetConvexHullValuesToPerimeter(connection, transaction);
        });
    }

    /// <summary>
    /// With no WHERE clause, every existing row gets its own Perimeter value, and rows whose
    /// Perimeter is NULL get NULL.
    /// </summary>
    private void SetConvexHullValuesToPerimeter(IDbConnection connection, IDbTransaction transaction)
    {
        const string sqlUpdate =
            """
            UPDATE ParticleProperty SET ConvexHull = Perimeter
            """;
        using (IDbCommand command = connection.CreateCommand())
        {
            command.Transaction = transaction;
            command.CommandText = sqlUpdate;
            command.ExecuteNonQuery();
        }
    }

    private void AddConvexHullColumn(IDbConnection connection, IDbTransaction transaction)
    {
        const string sqlCreate = 
            """
            ALTER TABLE ParticleProperty ADD COLUMN ConvexHull TEXT
            """;
        using (IDbCommand command = connection.CreateCommand())
        {
            command.Transaction = transaction;
            command.CommandText = sqlCreate;
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Rolling back leaves the column and its copied values in place.
    /// </summary>
    public override void Down()
    {
    }
}
