/*
 * Extends FluentMigrator's create root with MeltetraTable, which starts a create-table expression
 * that can hold inline foreign keys and returns the builder for defining its columns and keys.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator.Builders.Alter;
    using FluentMigrator.Builders.Create;
    using FluentMigrator.Builders.Create.Table;
    using FluentMigrator.Builders.Delete;
    using FluentMigrator.Builders.Delete.Table;
    using FluentMigrator.Builders.Execute;
    using FluentMigrator.Builders.Rename;
    using FluentMigrator.Builders.Rename.Column;
    using FluentMigrator.Builders.Rename.Table;
    using FluentMigrator.Infrastructure;

    public interface IMeltetraCreateExpressionRoot : ICreateExpressionRoot
    {
        IMeltetraSQLiteCreateTableSyntax MeltetraTable(string tableName);
    }

    public class SQLiteCreateExpressionRoot : CreateExpressionRoot, IMeltetraCreateExpressionRoot
    {
        private readonly IMigrationContext currentContext;

        public SQLiteCreateExpressionRoot(IMigrationContext context) : base(context)
        {
            this.currentContext = context;
        }

        public IMeltetraSQLiteCreateTableSyntax MeltetraTable(string tableName)
        {
            var expression = new SQLiteCreateTableExpression { TableName = tableName };
            // The expression joins the migration context before any column is defined, and the
            // builder fills this same instance, so its place among the context's expressions is
            // fixed here.
            currentContext.Expressions.Add(expression);
            return new SQLiteCreateTableExpressionBuilder(expression, currentContext);
        }
    }
}
