namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    public partial class MeltetraSQLiteGenerator
    {
        /// <summary>
        /// The table's columns as the base generator writes them, followed by the inline foreign key
        /// clauses with their ON DELETE and ON UPDATE rules.
        /// </summary>
        public string Generate(SQLiteCreateTableExpression expression)
        {
            return string.Format(MeltetraCreateTable,
                Quoter.QuoteTableName(expression.TableName),
                Column.Generate(expression.Columns, expression.TableName),
                ForeignKey.Generate(expression.ForeignKeys, Column.FormatCascade));
        }
    }
}
