namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator;
    using FluentMigrator.Expressions;
    using FluentMigrator.Runner;
    using FluentMigrator.Runner.Processors;
    using FluentMigrator.Runner.Generators.SQLite;
    using FluentMigrator.Runner.Initialization;
    using FluentMigrator.Runner.Processors.SQLite;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Options;
    using System.Data;

    public class MeltetraSQLiteProcessor : SQLiteProcessor
    {
        private readonly IMeltetraSQLiteMigrationGenerator sQLiteGenerator;

        public MeltetraSQLiteProcessor(
            IDbConnection connection,
            MeltetraSQLiteGenerator generator,
            ILogger<SQLiteProcessor> announcer,
            IOptionsSnapshot<ProcessorOptions> options,
            SQLiteDbFactory factory,
            IConnectionStringAccessor connectionStringAccessor,
            System.IServiceProvider serviceProvider)
            : base(factory, generator, announcer, options, connectionStringAccessor, serviceProvider, new SQLiteQuoter())
        {
            // The processor works on the caller's connection, as the runner's transaction does.
            Connection = connection;
            // Kept under the narrower interface so the processor can reach the Generate overload
            // for SQLiteCreateTableExpression.
            this.sQLiteGenerator = generator;
        }

        /// <summary>
        /// While the runner holds a transaction for the whole upgrade, the processor joins it and
        /// begins, commits or rolls back none of its own: SQLite would end the outer transaction
        /// with any rollback, such as the runner's connection check before migrating.
        /// </summary>
        public IDbTransaction OuterTransaction { get; set; }

        public override void BeginTransaction()
        {
            if (OuterTransaction == null)
                base.BeginTransaction();
            else
                Transaction = OuterTransaction;
        }

        public override void CommitTransaction()
        {
            if (OuterTransaction == null)
                base.CommitTransaction();
            else
                Transaction = null;
        }

        public override void RollbackTransaction()
        {
            if (OuterTransaction == null)
                base.RollbackTransaction();
            else
                Transaction = null;
        }

        public override void Process(CreateTableExpression expression)
        {
            // Only tables built through MeltetraTable carry inline foreign keys; every other create
            // goes through the base processor unchanged.
            var ex = expression as SQLiteCreateTableExpression;
            if (ex != null)
            {
                // The generated SQL is run directly and the base path is skipped, which would emit
                // the table without the key clauses.
                Process(sQLiteGenerator.Generate(ex));
                return;
            }

            base.Process(expression);
        }
    }
}
