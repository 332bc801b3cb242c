/*
 * Lets a FluentMigrator create-table expression carry foreign keys declared inline with their
 * columns for SQLite. The builder returned by MeltetraTable records each key on its expression.
 * Extension methods expose SQLiteForeignKey on the plain column-option syntax by casting to the
 * builder's interface. The keys live in the expression's ForeignKeys list and are validated as its
 * children alongside the columns, ready for a generator to turn into clauses of the CREATE TABLE
 * statement.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator;
    using FluentMigrator.Builders.Create;
    using FluentMigrator.Builders.Create.Table;
    using FluentMigrator.Expressions;
    using FluentMigrator.Infrastructure;
    using FluentMigrator.Model;
    using FluentMigrator.Validation;
    using System.Collections.Generic;
    using System.Linq;

    public class SQLiteCreateTableExpression : CreateTableExpression, IValidationChildren
    {
        public SQLiteCreateTableExpression() : base()
        {
            // The list starts non-null, so the builder can add to it and validation can enumerate
            // it without a check; a table without keys has an empty list.
            this.ForeignKeys = new List<ForeignKeyDefinition>();
        }

        public IList<ForeignKeyDefinition> ForeignKeys { get; set; }

        /// <summary>
        /// Key errors are validated with the table's own, so one bad key fails validation of the
        /// whole expression.
        /// </summary>
        IEnumerable<object> IValidationChildren.Children => Columns.Cast<object>().Concat(ForeignKeys);
    }

    public interface IMeltetraSQLiteCreateTableSyntax : ICreateTableWithColumnOrSchemaOrDescriptionSyntax
    {
        ICreateTableColumnOptionOrForeignKeyCascadeOrWithColumnSyntax SQLiteForeignKey(string foreignKeyName, string primaryTableSchema, string primaryTableName, string primaryColumnName);
    }

    public class SQLiteCreateTableExpressionBuilder : CreateTableExpressionBuilder, IMeltetraSQLiteCreateTableSyntax
    {
        private readonly SQLiteCreateTableExpression currentExpression;

        public SQLiteCreateTableExpressionBuilder(SQLiteCreateTableExpression expression, IMigrationContext context) : base(expression, context)
        {
            this.currentExpression = expression;
        }

        /// <summary>
        /// Must follow a WithColumn call, because it reads CurrentColumn. It flags that column as a
        /// foreign key and builds a one-column key from it to primaryColumnName, taking the foreign
        /// table and schema from this expression. For example, on table Order with column
        /// CustomerId, the arguments ("FK_Order_Customer", null, "Customer", "Id") give a key from
        /// Order(CustomerId) to Customer(Id). Setting CurrentForeignKey makes the returned syntax's
        /// OnDelete and OnUpdate apply to this key.
        /// </summary>
        public ICreateTableColumnOptionOrForeignKeyCascadeOrWithColumnSyntax SQLiteForeignKey(string foreignKeyName, string primaryTableSchema, string primaryTableName, string primaryColumnName)
        {
            this.CurrentColumn.IsForeignKey = true;

            var foreignKey = new ForeignKeyDefinition
            {
                Name = foreignKeyName,
                PrimaryTable = primaryTableName,
                PrimaryTableSchema = primaryTableSchema,
                ForeignTable = this.Expression.TableName,
                ForeignTableSchema = this.Expression.SchemaName,
            };
            foreignKey.PrimaryColumns.Add(primaryColumnName);
            foreignKey.ForeignColumns.Add(this.CurrentColumn.Name);

            currentExpression.ForeignKeys.Add(foreignKey);
            this.CurrentForeignKey = foreignKey;

            return this;
        }
    }
}

namespace Rendario.Applications.SelveLix.Database.Fluent
{
    using FluentMigrator.Builders.Create.Table;

    /// <summary>
    /// Lets a key follow a column's options, as in WithColumn(...).AsGuid().Nullable().SQLiteForeignKey(...),
    /// on tables made through MeltetraTable.
    /// </summary>
    public static class MeltetraSQLiteCreateTableSyntaxExtensions
    {
        /// <summary>
        /// Passes a null schema, so the key's PrimaryTableSchema stays null.
        /// </summary>
        public static ICreateTableColumnOptionOrForeignKeyCascadeOrWithColumnSyntax SQLiteForeignKey(this ICreateTableColumnOptionOrWithColumnSyntax syntax, string foreignKeyName, string primaryTableName, string primaryColumnName)
        {
            return SQLiteForeignKey(syntax, foreignKeyName, null, primaryTableName, primaryColumnName);
        }

        public static ICreateTableColumnOptionOrForeignKeyCascadeOrWithColumnSyntax SQLiteForeignKey(this ICreateTableColumnOptionOrWithColumnSyntax syntax, string foreignKeyName, string primaryTableSchema, string primaryTableName, string primaryColumnName)
        {
            // Works only on syntax from MeltetraTable's builder; any other implementation makes
            // this cast throw InvalidCastException.
            return ((MigrationBehaviour.IMeltetraSQLiteCreateTableSyntax)syntax).SQLiteForeignKey(foreignKeyName, primaryTableSchema, primaryTableName, primaryColumnName);
        }
    }
}
