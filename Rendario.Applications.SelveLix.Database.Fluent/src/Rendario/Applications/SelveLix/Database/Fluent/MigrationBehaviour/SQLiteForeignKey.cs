/*
 * Turns foreign-key definitions into SQLite table-level FOREIGN KEY clauses. Each clause begins
 * with a comma, so the concatenated text can follow a column list directly. The caller's
 * FuncFormat turns each key's OnDelete and OnUpdate rules into the text at the clause's end.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator.Generation;
    using FluentMigrator.Model;
    using FluentMigrator.Runner.Generators;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public delegate string FuncFormat(string action, Rule rule);

    public interface IForeignKey
    {
        string Generate(IEnumerable<ForeignKeyDefinition> foreignKeys, FuncFormat funcFormat);
    }

    public class SQLiteForeignKey : IForeignKey
    {
        private readonly IQuoter _quoter;

        /// <summary>
        /// The placeholders are the foreign columns, the quoted primary table, the primary columns,
        /// then the delete and update text, giving for example ", FOREIGN KEY(CustomerId)
        /// REFERENCES Customer(Id)" with quoted names, followed by both actions.
        /// </summary>
        public string CreateForeignKey => ", FOREIGN KEY({0}) REFERENCES {1}({2}) {3} {4}";

        public SQLiteForeignKey(IQuoter quoter)
        {
            _quoter = quoter;
        }

        public IQuoter Quoter
        {
            get { return _quoter; }
        }

        public string Generate(IEnumerable<ForeignKeyDefinition> foreignKeys, FuncFormat funcFormat)
        {
            // An empty sequence yields an empty string, so the table gets no key clauses.
            return string.Concat(foreignKeys.Select(x => Generate(x, funcFormat)).ToArray());
        }

        private string Generate(ForeignKeyDefinition foreignKey, FuncFormat funcFormat)
        {
            // Rejects a key missing either side or with unequal counts, such as two foreign
            // columns against one primary column.
            if (!foreignKey.HasForeignAndPrimaryColumnsDefined() ||
                (foreignKey.PrimaryColumns.Count != foreignKey.ForeignColumns.Count))
            {
                throw new ArgumentException("Number of primary columns and secondary columns must be equal and not null");
            }

            var primaryColumnList = new List<string>();
            var foreignColumnList = new List<string>();

            foreach (var primaryColumn in foreignKey.PrimaryColumns)
            {
                primaryColumnList.Add(Quoter.QuoteColumnName(primaryColumn));
            }

            foreach (var foreignColumn in foreignKey.ForeignColumns)
            {
                foreignColumnList.Add(Quoter.QuoteColumnName(foreignColumn));
            }

            // Only the primary table name goes into REFERENCES; PrimaryTableSchema is not written.
            return string.Format(CreateForeignKey,
                string.Join(", ", foreignColumnList.ToArray()),
                Quoter.QuoteTableName(foreignKey.PrimaryTable),
                string.Join(", ", primaryColumnList.ToArray()),
                funcFormat.Invoke("DELETE", foreignKey.OnDelete),
                funcFormat.Invoke("UPDATE", foreignKey.OnUpdate));
        }
    }
}
