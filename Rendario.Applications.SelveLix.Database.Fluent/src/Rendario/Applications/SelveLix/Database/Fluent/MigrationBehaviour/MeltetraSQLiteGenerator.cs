/*
 * SQLite generator with a CREATE TABLE format that leaves a slot after the columns, plus a
 * foreign-key clause builder sharing the generator's quoter.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour
{
    using FluentMigrator.Model;
    using FluentMigrator.Runner.Generators.Generic;
    using FluentMigrator.Runner.Generators.SQLite;
    using System.Diagnostics.CodeAnalysis;

    public partial class MeltetraSQLiteGenerator : SQLiteGenerator, IMeltetraSQLiteMigrationGenerator
    {
        private readonly IForeignKey _foreignKey;

        public string MeltetraCreateTable => "CREATE TABLE {0} ({1} {2})";

        public MeltetraSQLiteGenerator()
        {
            // This runs after the base constructor, so the key builder gets the base generator's
            // Quoter.
            _foreignKey = new SQLiteForeignKey(Quoter);
        }

        protected IForeignKey ForeignKey => _foreignKey;
    }
}
