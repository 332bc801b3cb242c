namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator;
    using FluentMigrator.Builders.Create;
    using FluentMigrator.Builders.Create.Table;
    using FluentMigrator.Expressions;
    using FluentMigrator.Infrastructure;
    using FluentMigrator.Model;
    using System.Collections.Generic;

    public class SQLiteCreateTableExpression : CreateTableExpression
    {
        public SQLiteCreateTableExpression() : base()
        {
            // Starts empty so a table with no inline keys loops over nothing instead of failing on
            // null.
            this.ForeignKeys = new List<ForeignKeyDefinition>();
        }

        public IList<ForeignKeyDefinition> ForeignKeys { get; set; }

        /// <summary>
        /// Conventions go to each foreign key as well, since the base class knows nothing of this
        /// list.
        /// </summary>
        public override void ApplyConventions(IMigrationConventions conventions)
        {
            base.ApplyConventions(conventions);

            foreach (var fk in ForeignKeys)
            {
                fk.ApplyConventions(conventions);
            }
        }

        /// <summary>
        /// Key errors are added to the same collection as the table's, so one bad key fails
        /// validation of the whole expression.
        /// </summary>
        public override void CollectValidationErrors(ICollection<string> errors)
        {
            base.CollectValidationErrors(errors);

            foreach (var fk in ForeignKeys)
            {
                fk.CollectValidationErrors(errors);
            }
        }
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
        /// Applies to the most recently declared column, so it must follow WithColumn for that
        /// column.
        /// </summary>
        public ICreateTableColumnOptionOrForeignKeyCascadeOrWithColumnSyntax SQLiteForeignKey(string foreignKeyName, string primaryTableSchema, string primaryTableName, string primaryColumnName)
        {
            // Marks the column as a foreign key in addition to recording the definition below.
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
            // One column on each side gives a single-column key; Generate requires the two counts
            // to match.
            foreignKey.ForeignColumns.Add(this.CurrentColumn.Name);

            currentExpression.ForeignKeys.Add(foreignKey);
            // Set as current so later cascade calls such as OnDelete change this key.
            this.CurrentForeignKey = foreignKey;

            return this;
        }
    }
}
