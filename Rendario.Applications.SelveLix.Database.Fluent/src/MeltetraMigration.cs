/*
 * Base class for this application's migrations. GetUpExpressions keeps the migration context in a
 * field while FluentMigrator collects the Up expressions, so Up and MeltetraCreate can reach it.
 * The default Up only registers the migration with MeltetraMigrationRunner, keyed by connection
 * string, so OutOfTransactionMigration runs later on the same database.
 */
using System.Data;
using FluentMigrator;
using FluentMigrator.Infrastructure;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    public abstract class MeltetraMigration : Migration, IMeltetraMigration
    {
        protected readonly object _mutex = new object();
        protected IMigrationContext _currentContext = null;

        public IMeltetraCreateExpressionRoot MeltetraCreate =>
            new SQLiteCreateExpressionRoot(_currentContext);

        public IDbTransaction Transaction { get; set; }

        public override void GetUpExpressions(IMigrationContext context)
        {
            lock(_mutex)
            {
                _currentContext = context;
                base.GetUpExpressions(context);
                // Cleared afterwards, so MeltetraCreate or Up called outside GetUpExpressions sees
                // a null context.
                _currentContext = null;
            }
        }

        public override void Up()
        {
            MeltetraMigrationRunner.AddOutOfTransactionMigration(_currentContext.Connection, this);
        }

        public override void Down()
        {
        }

        public virtual void OutOfTransactionMigration(IDbConnection connection)
        {
            return;
        }
    }
}
